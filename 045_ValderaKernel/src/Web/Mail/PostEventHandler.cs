using System;


namespace Valdera.Kernel.Web.Mail
{
    /// <summary>
    /// Called after a mail message has been posted.
    /// </summary>
    public delegate void PostEventHandler(UbiMailMessage mess, UbiMailPostEventHandlerArgs args);
    public delegate void UbiMailSenderExceptionErrorDelegate(Exception ex);
    public delegate void UbiMailSenderLogDelegate(string message);
    
    /// <summary>
    /// PartialSucess means only some recipients received the message.
    /// </summary>
    public enum UbiMailSendMessageStatus
    { 
        Succes,         //Le message à bien été envoyé
        PartialSucess,  //Le message a parfois était envoyé
        Failure         //Le message n'a pas pu être envoyé
    }
}
