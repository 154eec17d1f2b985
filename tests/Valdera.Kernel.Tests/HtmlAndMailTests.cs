/*
 * Checks that UbiHtmlHelper.Html2Text removes tags, decodes entities and keeps text that follows
 * the last tag or has no tag at all, and that the raw email built for a new UbiMailMessage
 * contains its body.
 */
using Valdera.Kernel.Web;
using Valdera.Kernel.Web.Mail;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class HtmlAndMailTests
    {
        [Fact]
        public void HtmlToTextKeepsTheTextAfterTheLastTag()
        {
            // The entity &ecirc; must become ê, and the text after the closing b tag must be kept.
            Assert.Equal("Une fête le soir", UbiHtmlHelper.Html2Text("<b>Une f&ecirc;te</b> le soir"));
            Assert.Equal("Bonjour", UbiHtmlHelper.Html2Text("Bonjour"));
        }

        [Fact]
        public void TheRawEmailOfANewMessageHoldsItsBody()
        {
            var message = new UbiMailMessage();
            message.From = "paie@cabinet.fr";
            message.To = "martin@client.fr";
            message.Subject = "Bulletin";
            message.Body = "Votre bulletin est disponible.";

            // RawEmail is read right after the properties are set, so it must reflect them without
            // any further call.
            Assert.Contains("Votre bulletin est disponible.", message.RawEmail);
        }
    }
}
