using System;
using System.Xml;
using SelbeNo;

namespace SelbeNoExample
{
    /// <summary>
    /// A caller of the library: it carries an outpatient record as XML and stores a user's password.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            OutPAT pat = new OutPAT();
            pat.OutPatId = 1001;
            pat.OutPatCode = "MZ1001";
            pat.PatName = "张三";
            pat.Age = "35岁";
            pat.Telphone = "13800000000";

            XmlDocument xml = pat.ToXML();
            Console.WriteLine(xml.OuterXml);

            OutPAT received = new OutPAT();
            received.InitByXML(xml);
            Console.WriteLine("OutPatCode: " + received.OutPatCode);
            Console.WriteLine("PatName: " + received.PatName);
            Console.WriteLine("Age: " + received.Age);

            User user = new User();
            user.Password = "abc";
            Console.WriteLine("Password hash: " + user.Password);
        }
    }
}
