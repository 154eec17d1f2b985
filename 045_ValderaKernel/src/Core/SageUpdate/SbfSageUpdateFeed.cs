namespace Valdera.Kernel.Core.SageUpdate
{
   using Sage.Ssdp.Security.Client;

   /// <summary>
   /// Represents a Sage update feed.
   /// </summary>
   public class SbfSageUpdateFeed
   {
      /// <summary>
      /// Decorated feed.
      /// </summary>
      private readonly IAttribute _feed;

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="feed">Decorated item.</param>
      internal SbfSageUpdateFeed(IAttribute feed)
      {
         _feed = feed;
      }

      /// <summary>
      /// Feed description.
      /// </summary>
      public string Text
      {
         // Returns the underlying attribute's value as it is.
         get { return _feed.Value; }
      }

      /// <summary>
      /// The key of the underlying feed attribute.
      /// </summary>
      public string Key
      {
         get { return _feed.Key; }
      }

   }
}
