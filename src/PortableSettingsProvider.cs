/*
 * Lets the settings system read and write user settings through an XML file. Every get and set
 * reloads the whole file through LoadSettings, so nothing is kept between calls. Values travel
 * only as their serialized strings. Each set rewrites the file with every value it is given.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml;

/// <summary>
/// Keeps the user settings in an XML file (MRC.settings) beside the program, one element per
/// setting; a setting that was never saved reads its DefaultSettingValue.
/// </summary>
public class PortableSettingsProvider : SettingsProvider
{
    public override string ApplicationName
    {
        get { return Path.GetFileNameWithoutExtension(typeof(PortableSettingsProvider).Assembly.Location); }
        // Assignments are ignored, so the name always comes from the assembly's file name.
        set { }
    }

    public override void Initialize(string name, NameValueCollection config)
    {
        // ApplicationSettingsBase passes no name.
        base.Initialize(ApplicationName, config);
    }

    private string SettingsFile
    {
        // An assembly MRC.exe gives MRC.settings in the same folder.
        get { return Path.Combine(Path.GetDirectoryName(typeof(PortableSettingsProvider).Assembly.Location), ApplicationName + ".settings"); }
    }

    private XmlDocument LoadSettings()
    {
        XmlDocument xmlDocument = new XmlDocument();
        // When there is no file, the document holds only an empty Settings root, so both callers
        // can rely on DocumentElement.
        if (File.Exists(SettingsFile))
            xmlDocument.Load(SettingsFile);
        else
            xmlDocument.AppendChild(xmlDocument.CreateElement("Settings"));
        return xmlDocument;
    }

    public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
    {
        XmlDocument xmlDocument = LoadSettings();
        SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
        foreach (SettingsProperty setting in collection)
        {
            SettingsPropertyValue value = new SettingsPropertyValue(setting);
            // The setting name is used as an XPath step, so only direct children of the root are
            // matched.
            XmlNode xmlNode = xmlDocument.DocumentElement.SelectSingleNode(setting.Name);
            // IsDirty is set to false on the next line, so values just loaded do not count as
            // changed.
            value.SerializedValue = (xmlNode == null) ? setting.DefaultValue : xmlNode.InnerText;
            value.IsDirty = false;
            values.Add(value);
        }
        return values;
    }

    public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
    {
        XmlDocument xmlDocument = LoadSettings();
        foreach (SettingsPropertyValue value in collection)
        {
            XmlNode xmlNode = xmlDocument.DocumentElement.SelectSingleNode(value.Name);
            // A setting that is not in the file yet gets a new element. One that is already there
            // is updated in place, so each name is written once.
            if (xmlNode == null)
                xmlNode = xmlDocument.DocumentElement.AppendChild(xmlDocument.CreateElement(value.Name));
            // A null serialized value is stored as an empty string.
            xmlNode.InnerText = Convert.ToString(value.SerializedValue);
        }
        xmlDocument.Save(SettingsFile);
    }
}
