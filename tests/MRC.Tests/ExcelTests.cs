/*
 * Checks that parameter values exported by MRC's Excel code come back through its import.
 * Definitions are parsed into a ParameterList. Values are set in one CANNetwork, exported to a
 * temporary .xls file, and then imported into a fresh CANNetwork using the same list.
 */
using System.IO;
using System.Xml;
using Infragistics.Documents.Excel;
using MRC;
using Xunit;

public class ExcelTests
{
    [Fact]
    public void ExportThenImportGivesConfigurationValuesBack()
    {
        // Loaded as frmMain.InitParamInfo loads Parameters.xml.
        XmlDocument doc = new XmlDocument();
        // Parameter 5 has four indexes and is marked as a configuration parameter. Parameter 8 has
        // one index and is not marked.
        doc.LoadXml("<Parameters><ECC>" +
            "<Param number=\"5\" name=\"Speed\" display=\"hex\" index_count=\"4\" bytes=\"2\" devicetype=\"2\" configuration=\"yes\" />" +
            "<Param number=\"8\" name=\"Serial\" display=\"dec\" index_count=\"1\" bytes=\"4\" devicetype=\"2\" />" +
            "</ECC></Parameters>");
        ParameterList list = new ParameterList();
        int row = 1;
        foreach (XmlElement e in doc.GetElementsByTagName("ECC").Item(0).ChildNodes)
        {
            list.Add(e, row++);
        }
        CANNetwork can = new CANNetwork();
        can[(byte)3].Parameter[(byte)5].Index[1].Value = 0x1234;
        can[(byte)3].Parameter[(byte)5].Index[4].Value = 7;
        can[(byte)30].Parameter[(byte)5].Index[2].Value = 0xBEEF;
        can[(byte)3].Parameter[(byte)8].Index[1].Value = 99;
        string file = Path.Combine(Path.GetTempPath(), "mrc_excel_test.xls");

        // Excel is internal to MRC.
        System.Type excel = typeof(ParameterList).Assembly.GetType("MRC.Excel");
        // Export and Import are static, so Invoke gets null as its target. The arguments are, in
        // order, the network, the list and the path.
        excel.GetMethod("Export").Invoke(null, new object[] { can, list, file });
        CANNetwork back = new CANNetwork();
        excel.GetMethod("Import").Invoke(null, new object[] { back, list, file });

        // 0x1234 is 4660 and index 4 holds 7. Indexes 2 and 3 were never set, so their places in
        // the comma list stay empty. Node 30 likewise has only index 2, 0xBEEF = 48879.
        Assert.Equal("4660,,,7", back[(byte)3].Parameter[(byte)5].ValueString);
        Assert.Equal(",48879,,", back[(byte)30].Parameter[(byte)5].ValueString);
        // Parameter 8 (row 10) is no configuration parameter: node 3's I1 cell (column 10) stays empty.
        Assert.Null(Workbook.Load(file, null).Worksheets["Page1"].Rows[10].Cells[10].Value);
    }
}
