/*
 * Checks how a permission becomes a toolbar item element and an HTML table cell. The item's
 * attributes depend on DhtmlxType and on which fields are set, and the cell's onclick must stay
 * one well-formed script call even when the name holds an apostrophe or an ampersand.
 */
using System.Xml;
using SelbeNo;
using Xunit;

namespace SelbeNoTests
{
    /// <summary>
    /// A permission as a toolbar item and as one toolbar cell.
    /// </summary>
    public class PopedomToolbarTests
    {
        [Fact]
        public void PopedomMakesToolbarItems()
        {
            XmlDocument doc = new XmlDocument();
            Popedom button = new Popedom { PopedomItemId = 5, DhtmlxType = "button", PopedomName = "保存", PopedomAction = "save", PopedomURL = "save.aspx" };
            // The document only creates the element; the test never appends it, so each call
            // stands alone.
            XmlElement item = button.ToXMLNode(doc);
            Assert.Equal("item", item.Name);
            // The id joins toolbar_, the DhtmlxType and the item id: button and 5 give
            // toolbar_button_5.
            Assert.Equal("toolbar_button_5", item.GetAttribute("id"));
            Assert.Equal("5", item.GetAttribute("popedomid"));
            Assert.Equal("保存", item.GetAttribute("text"));
            Assert.Equal("save.aspx", item.GetAttribute("url"));
            Assert.False(item.HasAttribute("img"));
            Assert.False(item.HasAttribute("openAll"));

            Popedom select = new Popedom { PopedomItemId = 6, DhtmlxType = "buttonSelect", PopedomName = "病历", PopedomImg = "emr.gif" };
            item = select.ToXMLNode(doc);
            Assert.Equal("emr.gif", item.GetAttribute("img"));
            // A buttonSelect gets openAll="true" and its image; with no PopedomURL set there is no
            // url attribute.
            Assert.Equal("true", item.GetAttribute("openAll"));
            Assert.False(item.HasAttribute("url"));

            Popedom separator = new Popedom { PopedomItemId = 7, DhtmlxType = "separator", PopedomName = "分隔" };
            item = separator.ToXMLNode(doc);
            Assert.Equal("toolbar_separator_7", item.GetAttribute("id"));
            // A separator with only its id, type and name set carries three attributes.
            Assert.Equal(3, item.Attributes.Count);
        }

        [Fact]
        public void PopedomMakesOneToolbarCell()
        {
            Popedom button = new Popedom { PopedomItemId = 5, DhtmlxType = "button", PopedomName = "保存", PopedomURL = "save.aspx" };
            string cell = button.ToToolBarHTML();
            Assert.StartsWith("<td ", cell);
            Assert.Contains("ToolBarClick('toolbar_button_5','save.aspx','保存')", cell);
            Assert.EndsWith(">保存</td>", cell);

            // A name with an apostrophe and an ampersand stays one script argument and one text.
            Popedom notes = new Popedom { PopedomItemId = 8, DhtmlxType = "button", PopedomName = "Doctor's A&E notes", PopedomURL = "notes.aspx" };
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(notes.ToToolBarHTML());
            Assert.Equal("ToolBarClick('toolbar_button_8','notes.aspx','Doctor\\'s A\\u0026E notes')", doc.DocumentElement.GetAttribute("onclick"));
            Assert.Equal("Doctor's A&E notes", doc.DocumentElement.InnerText);
        }
    }
}
