/*
 * Checks that dictionary entries give back their kind, id and name both directly and through
 * IModel, and that a document from ToXML fills a fresh entry through InitByXML. Text ids stay
 * text, while an int-keyed entry turns a text id away. City's IDICTFull accessors return the
 * fields set on it, and its document also carries OrderNo.
 */
using System;
using System.Xml;
using SelbeNo;
using SelbeNo.DICT;
using SelbeNo.Interface;
using Xunit;
using ZYUtilTools;

namespace SelbeNoTests
{
    /// <summary>
    /// Dictionary entries of the AbstractDict family and the IDICTFull entries.
    /// </summary>
    public class DictionaryTests
    {
        [Fact]
        public void DictEntryCarriesTypeIdAndNameThroughIModel()
        {
            // One id of 4 is expected back as the text "4", the int 4 and the decimal 4m.
            BedClass bedClass = new BedClass(4, "普通床");
            Assert.Equal(HisDictType.BedClass, bedClass.DictType);
            Assert.Equal("4", bedClass.Id);
            Assert.Equal(4, bedClass.IdParseInt);
            Assert.Equal(4m, bedClass.IdParseDecimal);
            Assert.Equal("普通床", bedClass.Name);

            IModel model = bedClass;
            XmlDocument doc = model.ToXML();
            Assert.Equal("BedClass", doc.SelectSingleNode("/root/DictType").InnerText);
            Assert.Equal("4", doc.SelectSingleNode("/root/Id").InnerText);
            Assert.Equal("普通床", doc.SelectSingleNode("/root/Name").InnerText);

            IModel back = new BedClass();
            back.InitByXML(doc);
            Assert.Equal(4, ((BedClass)back).IdParseInt);
            Assert.Equal("普通床", ((BedClass)back).Name);

            // An entry made with an id and a name gives them back from its own fields too.
            Sex sex = new Sex(1, "男");
            Assert.Equal("1", sex.GetId());
            Assert.Equal("男", sex.GetName());
            // Sex writes its name under SexName rather than Name, so the element to query depends
            // on the entry's type.
            Assert.Equal("男", sex.ToXML().SelectSingleNode("/root/SexName").InnerText);
        }

        [Fact]
        public void StringIdIsKeptAsTextAndRefusesIntParse()
        {
            Firm firm = new Firm("A01", "华北制药");
            Assert.Equal(HisDictType.Firm, firm.DictType);
            Assert.Equal("A01", firm.Id);
            Assert.Throws<FormatException>(() => firm.IdParseInt);

            // An int-keyed entry refuses a text id and keeps the one it had.
            BedClass bedClass = new BedClass(4, "普通床");
            // The throwing assignment leaves Id at "4"; nothing of "A01" is kept.
            Assert.Throws<FormatException>(() => bedClass.Id = "A01");
            Assert.Equal("4", bedClass.Id);
        }

        [Fact]
        public void FullEntryAnswersItsAccessorsAndReadsBackItsXml()
        {
            City city = new City { CityId = "0571", CityName = "杭州", InputCode = "HZ", FullCode = "HANGZHOU", OrderNo = 2 };
            IDICTFull entry = city;
            Assert.Equal("0571", entry.GetId());
            Assert.Equal("杭州", entry.GetName());
            Assert.Equal("HZ", entry.GetInputCode());
            Assert.Equal("HANGZHOU", entry.GetInputFullCode());

            City back = new City();
            // OrderNo is not among the IDICTFull accessors, yet it comes back as 2 through
            // IntiByXML.
            back.IntiByXML(city.ToXML());
            Assert.Equal("杭州", back.GetName());
            Assert.Equal(2, back.OrderNo);
        }
    }
}
