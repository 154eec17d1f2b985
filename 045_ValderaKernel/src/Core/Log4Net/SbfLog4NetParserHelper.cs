/*
 * Turns one line of a log file back into an SbfLogEntry of key/value pairs. CreatePatternConverter
 * builds the log4net converter chain for a layout pattern once. ParseLine then sends each line to
 * ParseXml when it is in the log4net XML event format, or to ParsePattern, which walks that chain
 * to split the text.
 */
using log4net.Util;
using System;
using System.Xml;

namespace Valdera.Kernel.Core.Log4Net
{
  public static class SbfLog4NetParserHelper
  {
    #region " Parser "

    public static PatternConverter CreatePatternConverter(string patternLayout)
    {
      var parser = new SbfLog4NetPatternLayout().GetPatternParser(patternLayout);
      var converter = parser.Parse();
      return converter;
    }

    /// <summary>
    /// Only the prefix decides the format; anything else is treated as pattern text.
    /// </summary>
    public static SbfLogEntry ParseLine(PatternConverter converter, string line)
    {
      if (line.StartsWith("<log4net:event"))
      {
        return ParseXml(line);
      }

      return ParsePattern(converter, line);
    }

    /// <summary>
    /// A non-literal converter's type name becomes the pending key, and the text of the next
    /// literal or newline converter marks where that key's value ends. For pattern "%level -
    /// %message%newline" and line "INFO - started", "INFO" goes under the level converter's type
    /// name and "started" under the message converter's. Text before the first converter, or
    /// between two literals, is added with a null key.
    /// </summary>
    private static SbfLogEntry ParsePattern(PatternConverter converter, string line)
    {
      string key = null;

      PatternConverter tempPatternConverter = converter;
      var index = 0;
      // Appending \r\n lets a trailing newline separator be found in lines read without their line
      // ending.
      if (!line.EndsWith("\r\n"))
      {
        line = line + "\r\n";
      }

      var entry = new SbfLogEntry();
      while (tempPatternConverter != null)
      {
        if (tempPatternConverter.GetType().Name.Equals("NewLinePatternConverter") ||
            tempPatternConverter.GetType().Name.Equals("LiteralPatternConverter"))
        {
          var option = tempPatternConverter.Option;
          var limit = line.IndexOf(option, index);

          // A separator that is not found takes the rest of the line, and clamping index makes any
          // later values empty strings.
          if (limit < 0)
          {
            limit = line.Length;
          }

          var value = line.Substring(index, limit - index);

          entry.AddInfo(key, value);

          index = Math.Min(limit + option.Length, line.Length);
          key = null;
        }
        else
        {
          key = tempPatternConverter.GetType().Name;
        }

        tempPatternConverter = tempPatternConverter.Next;
      }

      return entry;
    }

    /// <summary>
    /// Reads the event element's attributes, then its children until the reader is back at the
    /// event's depth: the message text, plus each data element inside properties as its own
    /// name/value pair. A line that is not a log4net:event element gives an empty entry.
    /// </summary>
    private static SbfLogEntry ParseXml(string st)
    {
      var nt = new NameTable();
      XmlNamespaceManager mgr = new XmlNamespaceManager(nt);
      // The fragment has no namespace declaration of its own, so the log4net prefix is bound here
      // through the parser context.
      mgr.AddNamespace("log4net", "http://jakarta.apache.org/log4net/");

      var enc = System.Text.Encoding.Default;

      var entry = new SbfLogEntry();
      var context = new XmlParserContext(nt, mgr, "elem", XmlSpace.None, enc);
      var xmlTextReader = new XmlTextReader(st, XmlNodeType.Element, context);
      xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
      if (xmlTextReader.Read() && xmlTextReader.MoveToContent() == XmlNodeType.Element && xmlTextReader.Name == "log4net:event")
      {
        entry.AddInfo("logger", xmlTextReader.GetAttribute("logger"));
        entry.AddInfo("timestamp", xmlTextReader.GetAttribute("timestamp"));
        entry.AddInfo("level", xmlTextReader.GetAttribute("level"));
        entry.AddInfo("thread", xmlTextReader.GetAttribute("thread"));
        entry.AddInfo("domain", xmlTextReader.GetAttribute("domain"));
        entry.AddInfo("username", xmlTextReader.GetAttribute("username"));

        var depth = xmlTextReader.Depth;
        xmlTextReader.Read();
        while (xmlTextReader.Depth > depth)
        {
          if (xmlTextReader.MoveToContent() == XmlNodeType.Element)
          {
            switch (xmlTextReader.Name)
            {
              case "log4net:message":
                entry.AddInfo("message", xmlTextReader.ReadString());
                break;

              case "log4net:throwable":
                var throwable = xmlTextReader.ReadString();
                break;

              case "log4net:properties":
                xmlTextReader.Read();

                while (xmlTextReader.MoveToContent() == XmlNodeType.Element && xmlTextReader.Name == "log4net:data")
                {
                  entry.AddInfo(xmlTextReader.GetAttribute("name"), xmlTextReader.GetAttribute("value"));
                  xmlTextReader.Read();
                }
                break;
            }
          }

          xmlTextReader.Read();
        }
      }

      return entry;
    }
    #endregion
  }
}
