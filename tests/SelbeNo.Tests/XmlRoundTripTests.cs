/*
 * Checks that records from each area of the library survive a trip through ToXML and InitByXML
 * into a fresh object: text, numbers, flags, dates and byte arrays come back equal. It also checks
 * that reading overwrites values the object held before, that a derived department writes its own
 * fields when reached through its base, and that a document lacking an element is refused unless
 * the missing one is OutCardId.
 */
using System;
using System.Xml;
using SelbeNo;
using SelbeNo.DICT;
using Xunit;

namespace SelbeNoTests
{
    /// <summary>
    /// A record carried as XML by ToXML and read back by InitByXML.
    /// </summary>
    public class XmlRoundTripTests
    {
        /// <summary>
        /// A fixed moment, so each date can be checked for exact equality after its trip through
        /// XML text.
        /// </summary>
        private static readonly DateTime When = new DateTime(2026, 3, 5, 14, 30, 0);

        [Fact]
        public void RecordsFromEachAreaComeBackThroughXml()
        {
            // Outpatient
            OutPAT pat = new OutPAT { OutPatId = 17, OutPatCode = "MZ0017", PatName = "张三", Age = "35岁", IsInvalid = true };
            OutPAT patBack = new OutPAT();
            patBack.InitByXML(pat.ToXML());
            Assert.Equal(17m, patBack.OutPatId);
            Assert.Equal("MZ0017", patBack.OutPatCode);
            Assert.Equal("张三", patBack.PatName);
            Assert.Equal("35岁", patBack.Age);
            Assert.True(patBack.IsInvalid);
            // Telphone was never set and comes back as "" rather than null.
            Assert.Equal("", patBack.Telphone);

            // Inpatient
            InPats inPat = new InPats { InPatId = 9, InPatName = "李四", Birthdate = When, TreatTimes = 2 };
            InPats inPatBack = new InPats();
            inPatBack.InitByXML(inPat.ToXML());
            Assert.Equal(9m, inPatBack.InPatId);
            Assert.Equal("李四", inPatBack.InPatName);
            // Birthdate is set directly here, so it must come back exact rather than worked out
            // from an age.
            Assert.Equal(When, inPatBack.Birthdate);
            Assert.Equal(2, inPatBack.TreatTimes);

            // Drug store
            InStorageMain storage = new InStorageMain { InStorageId = 5, InStorageCode = "RK05", Due = 12.5m, IsTally = true, CreateTime = When };
            InStorageMain storageBack = new InStorageMain();
            storageBack.InitByXML(storage.ToXML());
            Assert.Equal(5m, storageBack.InStorageId);
            Assert.Equal("RK05", storageBack.InStorageCode);
            Assert.Equal(12.5m, storageBack.Due);
            Assert.True(storageBack.IsTally);
            Assert.Equal(When, storageBack.CreateTime);

            DrugInfo drug = new DrugInfo { DrugId = 3, DrugName = "阿莫西林", IsInvalid = 1, AntibioticsGrade = 2, IsPoison = true, UsageDictId = 9 };
            DrugInfo drugBack = new DrugInfo();
            drugBack.InitByXML(drug.ToXML());
            Assert.Equal("阿莫西林", drugBack.DrugName);
            // DrugInfo's IsInvalid is a number, unlike OutPAT's flag; IsExpensive, never set,
            // comes back false.
            Assert.Equal(1, drugBack.IsInvalid);
            Assert.Equal(2, drugBack.AntibioticsGrade);
            Assert.True(drugBack.IsPoison);
            Assert.False(drugBack.IsExpensive);
            Assert.Equal(9, drugBack.UsageDictId);

            // Finance
            InTallySerial tally = new InTallySerial { TallySerial = 88, OperatorId = "U01", TallyTime = When, IsInvalid = true };
            InTallySerial tallyBack = new InTallySerial();
            tallyBack.InitByXML(tally.ToXML());
            Assert.Equal(88m, tallyBack.TallySerial);
            Assert.Equal("U01", tallyBack.OperatorId);
            Assert.Equal(When, tallyBack.TallyTime);
            Assert.True(tallyBack.IsInvalid);

            // Staff
            User user = new User { UserId = "U01", UserName = "王医生", Password = "secret", UserClassId = 2, BlackPic = new byte[] { 1, 2 }, RedPic = new byte[] { 3 } };
            User userBack = new User();
            userBack.InitByXML(user.ToXML());
            Assert.Equal("U01", userBack.UserId);
            Assert.Equal("王医生", userBack.UserName);
            // Password was hashed on assignment, so equality shows the stored hash comes back
            // without being hashed again.
            Assert.Equal(user.Password, userBack.Password);
            Assert.Equal(2, userBack.UserClassId);
            Assert.Equal(new byte[] { 1, 2 }, userBack.BlackPic);

            // Beds and wards
            SelbeNo.Bed.Bed bed = new SelbeNo.Bed.Bed { BedId = 4, BedNo = "12床", WardId = "W1", IsAddbed = true, Price = 30.5m };
            SelbeNo.Bed.Bed bedBack = new SelbeNo.Bed.Bed();
            bedBack.InitByXML(bed.ToXML());
            Assert.Equal(4, bedBack.BedId);
            Assert.Equal("12床", bedBack.BedNo);
            Assert.True(bedBack.IsAddbed);
            Assert.Equal(30.5m, bedBack.Price);

            Ward ward = new Ward { WardId = "W1", WardName = "内科一病区", OrderNo = 3 };
            Ward wardBack = new Ward();
            wardBack.InitByXML(ward.ToXML());
            Assert.Equal("W1", wardBack.WardId);
            Assert.Equal("内科一病区", wardBack.WardName);
            Assert.Equal(3, wardBack.OrderNo);
        }

        [Fact]
        public void UserWithoutPicturesAndOutDepartmentThroughItsBaseComeBack()
        {
            User user = new User { UserId = "U02", UserName = "赵护士", Password = "secret" };
            User userBack = new User { UserClassId = 5 };
            userBack.InitByXML(user.ToXML());
            Assert.Equal("赵护士", userBack.UserName);
            // Reading replaces the 5 set earlier with null, since the document came from a user
            // with no class; unset pictures come back as an empty array, not null.
            Assert.Null(userBack.UserClassId);
            Assert.Empty(userBack.BlackPic);

            Department dept = new OutDepartment { IsRegister = false, OrderNoOut = 4, Position_NO = 2 };
            OutDepartment deptBack = new OutDepartment();
            // The document was made through a Department reference, yet it carries the
            // OutDepartment fields, so ToXML reaches the derived type.
            deptBack.InitByXML(dept.ToXML());
            Assert.False(deptBack.IsRegister);
            Assert.Equal(4, deptBack.OrderNoOut);
            Assert.Equal(2, deptBack.Position_NO);
        }

        [Fact]
        public void DocumentLackingAnElementIsRefused()
        {
            XmlDocument doc = new OutPAT { PatName = "张三", Age = "35岁" }.ToXML();
            XmlNode root = doc.SelectSingleNode("/root");
            // PatName is written under OutPatName, so removing that element is what drops the
            // name.
            root.RemoveChild(root.SelectSingleNode("OutPatName"));

            // Assert.Throws needs the exact type Exception, not a subclass, along with the fixed
            // message.
            Exception refused = Assert.Throws<Exception>(() => new OutPAT().InitByXML(doc));
            Assert.Equal("使用XML初始化实体类失败", refused.Message);

            // OutCardId is the one element an older document may lack.
            doc = new OutPAT { OutCardId = 6, Age = "35岁" }.ToXML();
            root = doc.SelectSingleNode("/root");
            root.RemoveChild(root.SelectSingleNode("OutCardId"));
            OutPAT older = new OutPAT { OutCardId = 6 };
            older.InitByXML(doc);
            // The missing OutCardId resets the 6 held before to 0 instead of keeping it.
            Assert.Equal(0m, older.OutCardId);
        }
    }
}
