/*
 * Holds string-keyed details and moves them to and from a flat XML form, in which a Dict root
 * holds alternating Key and String elements. For example, the entry a = "1" becomes
 * <Dict><Key>a</Key><String>1</String></Dict>.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace BravaTor
{
  public class ProductKeyDetailsMap : Dictionary<string, object>
  {
    public ProductKeyDetailsMap():base()
    {
    }

    public void AddOrReplace(string key,object value)
    {
      if (!ContainsKey(key))
        Add(key, value);
      else
        this[key] = value;
    }

    public void LoadProductKeyDetailsMapFromXML(string productKeyDetailsXML)
    {
      XElement dict = XDocument.Parse(productKeyDetailsXML).Element("Dict");
      if (dict == null)
        return;
      IEnumerable<XElement> childItems = dict.Elements();
      string strKey = string.Empty;
      string strValue = string.Empty;

      // A Key sets the pending key, and a String is stored only while a key is pending and then
      // clears it. Other elements are skipped, and existing entries absent from the XML are kept.
      foreach (XElement thisElement in childItems)
      {
        if (thisElement.Name == "Key")
          strKey = (string)thisElement;
        if (thisElement.Name == "String" && strKey.Length > 0)
        {
          strValue = (string)thisElement;

          if (!ContainsKey(strKey))
            Add(strKey, strValue);
          else
            this[strKey] = strValue;

          strKey = string.Empty;
          strValue = string.Empty;
        }
      }
    }

    public string ConvertToXML()
    {
      XElement rootNode = new XElement("Dict");
      XDocument xmlDoc = new XDocument(rootNode);

      foreach (KeyValuePair<string, object> kp in this)
      {
        // Values that are not strings are left out, so they do not survive a round trip through
        // the XML.
        if (kp.Value is string)
        {
          XElement keyXML = new XElement("Key");
          keyXML.Value = kp.Key;
          XElement strXML = new XElement("String");
          strXML.Value = kp.Value as string;

          rootNode.Add(keyXML, strXML);
        }
      }

      return xmlDoc.ToString(SaveOptions.DisableFormatting);
    }
  }
}
