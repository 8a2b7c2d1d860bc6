using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace MRC
{
    public class ParameterList : CollectionBase
    {
        #region Methods

        /// <summary>
        /// This method will add the parameter info to the list.
        /// </summary>
        /// <param name="NewParameterInfo">ParameterInfo</param>
        /// <returns>The added ParameterInfo.</returns>
        public virtual ParameterInfo Add(ParameterInfo NewParameterInfo)
        {
            this.List.Add(NewParameterInfo);
            return NewParameterInfo;
        }

        /// <summary>
        /// This method will add the information to create a new Device Parameter.
        /// </summary>
        /// <param name="Number">The index number of the parameter.</param>
        /// <param name="Name">The name of the parameter.</param>
        /// <param name="Description">The description of the parameter.</param>
        /// <param name="ToolTip">The tooltip that allows the bit flags or values for the parameter to be display.</param>
        /// <param name="UnitOfMeasure">The unit of measure for the parameter.</param>
        /// <param name="DisplayBase">How the parameter will be displayed/input based on the radix.</param>
        /// <param name="NumIndexes">The number of indexes to be read/written.</param>
        /// <param name="ByteSize">The number of bytes the parameter will read or write.</param>
        /// <param name="ConfigReq">If the parameter needs to be read during the configuration stage of the download/upload.</param>
        /// <param name="Write">If the device allows the user to write the value to the device.</param>
        /// <param name="Reboot">If the device needs to be rebooted, has to be in the bootloader to update parameter.</param>
        /// <returns>The new ParameterInfo</returns>
        public virtual ParameterInfo Add(int Number, string Name, string Description,
            string ToolTip, string UnitOfMeasure,
            string DisplayBase, int NumIndexes, int ByteSize,
            bool ConfigReq, bool Write, bool Reboot, int GridRow)
        {
            ParameterInfo Param = new ParameterInfo();

            Param.Number = Number;
            Param.Name = Name;
            Param.Description = Description;
            Param.UnitOfMeasure = UnitOfMeasure;
            Param.DisplayBase = DisplayBase;
            Param.NumIndexes = NumIndexes;
            Param.ByteSize = ByteSize;
            Param.Configuration = ConfigReq;
            Param.Write = Write;
            Param.RebootReq = Reboot;
            Param.GridRow = GridRow;
            Param.FormattedTextToolTip = ToolTip;
            Add(Param);
            return Param;
        }


        public virtual ParameterInfo Add(XmlElement xmleParameter, int GridRow)
        {
            ParameterInfo Param = new ParameterInfo();

            // GetAttribute returns an empty string for a missing attribute, and Convert.ToInt16
            // throws on that. So number, index_count and bytes must be present and numeric.
            Param.Number = Convert.ToInt16(xmleParameter.GetAttribute("number"));
            Param.Name = xmleParameter.GetAttribute("name");
            Param.Description = xmleParameter.GetAttribute("description");
            Param.UnitOfMeasure = xmleParameter.GetAttribute("uom");
            Param.Default = xmleParameter.GetAttribute("default");
            Param.DisplayBase = xmleParameter.GetAttribute("display");
            Param.NumIndexes = Convert.ToInt16(xmleParameter.GetAttribute("index_count"));
            Param.ByteSize = Convert.ToInt16(xmleParameter.GetAttribute("bytes"));
            Param.DeviceType = xmleParameter.GetAttribute("devicetype");
            // Only the exact lowercase "yes" sets a flag. Any other value, or a missing attribute,
            // gives false.
            if (xmleParameter.GetAttribute("configuration") == "yes")
                Param.Configuration = true;
            else
                Param.Configuration = false;
            if (xmleParameter.GetAttribute("manufacturing") == "yes")
                Param.Manufacturing = true;
            else
                Param.Manufacturing = false;
            if (xmleParameter.GetAttribute("write") == "yes")
                Param.Write = true;
            else
                Param.Write = false;
            if (xmleParameter.GetAttribute("reboot") == "yes")
                Param.RebootReq = true;
            else
                Param.RebootReq = false;
            Param.GridRow = GridRow;
            string tip;
            // The getter builds the base tooltip (name, unit and description) before the flag and
            // range sections are added to it.
            tip = Param.FormattedTextToolTip;
            Param.BitFlags.Add(xmleParameter);
            tip += Param.BitFlags.FormattedTextToolTip;
            // Range values are read after bit flags, so their section follows the flag table in
            // the tooltip.
            Param.RangeValues.Add(xmleParameter);
            tip += Param.RangeValues.FormattedTextToolTip;
            // Storing the combined text stops the getter from rebuilding the shorter base tooltip
            // later.
            Param.FormattedTextToolTip = tip;
            Add(Param);
            return Param;
        }
        #endregion

        #region Properties

        /// <summary>
        /// This method will lookup a Device Parameter and return the parameter.
        /// </summary>
        /// <param name="Number">int</param>
        /// <returns>ParameterInfo</returns>
        public virtual ParameterInfo this[int Number]
        {
            get
            {
                foreach (ParameterInfo Param in this.List)
                {
                    if (Param.Number.Equals(Number))
                    {
                        return Param;
                    }
                }
                return null;
            }
        }

        public virtual ParameterInfo this[string Name]
        {
            get
            {
                foreach (ParameterInfo Param in this.List)
                {
                    // Uses an exact, case-sensitive name match, and the first match wins.
                    if (Param.Name == Name)
                    {
                        return Param;
                    }
                }
                return null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Description of Parameter Info.
    /// </summary>
    public class ParameterInfo
    {
        private bool _Writable;
        private bool _RebootReq;
        private bool _Config;
        private string _DeviceType;
        private bool _manufacturing;
        private string _Name = "";
        private string _Default = "";
        private int _number;
        private int _sizeBytes;
        private string _DisplayBase = "";
        private int _NumIndexes;
        private string _UOM = "";
        private int _GridRow;
        private string _Description = "";
        private string _ToolTipFormattedText = "";
        private ParameterBitFlags _flags = new ParameterBitFlags();
        private ParameterValueRange _ranges = new ParameterValueRange();


        public bool Write
        {
            get
            {
                return this._Writable;
            }
            set
            {
                this._Writable = value;
            }
        }

        public bool RebootReq
        {
            get
            {
                return this._RebootReq;
            }
            set
            {
                this._RebootReq = value;
            }
        }

        public bool Configuration
        {
            get
            {
                return this._Config;
            }
            set
            {
                this._Config = value;
            }
        }
        
        public string DeviceType
        {
            get
            {
                return this._DeviceType;
            }
            set
            {
                this._DeviceType = value;
            }
        }

        public bool Manufacturing
        {
            get
            {
                return this._manufacturing;
            }
            set
            {
                this._manufacturing = value;
            }
        }


        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        public string Default
        {
            get
            {
                return this._Default;
            }
            set
            {
                this._Default = value;
            }
        }

        public int Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        /// <summary>
        /// The size is stored as bytes, so odd nibble counts are truncated. For example, setting 5
        /// stores 2 bytes, and reading back gives 4.
        /// </summary>
        public int NibbleSize
        {
            get
            {
                return _sizeBytes * 2;
            }
            set
            {
                _sizeBytes = value / 2;
            }

        }

        public int ByteSize
        {
            get
            {
                return _sizeBytes;
            }
            set
            {
                _sizeBytes = value;
            }

        }

        /// <summary>
        /// Stored as bytes. Setting 3 stores 6 bytes, and an odd byte size reads back rounded down,
        /// so 5 bytes gives 2.
        /// </summary>
        public int WordSize
        {
            get
            {
                return _sizeBytes / 2;
            }
            set
            {
                _sizeBytes = value * 2;
            }

        }

        public string DisplayBase
        {
            get
            {
                return this._DisplayBase;
            }
            set
            {
                this._DisplayBase = value;
            }
        }

        public int NumIndexes
        {
            get
            {
                return _NumIndexes;
            }
            set
            {
                _NumIndexes = value;
            }
        }

        public string UnitOfMeasure
        {
            get
            {
                return this._UOM;
            }
            set
            {
                this._UOM = value;
            }
        }

        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }

        /// <summary>
        /// This ToolTip will be shown when adding a new parameter from the adding parameter screen.
        /// </summary>
        public string FormattedTextToolTip
        {
            get
            {
                // Built lazily only while empty. Assigning a non-empty value stops it from being
                // built again.
                if (_ToolTipFormattedText.Length == 0)
                    createToolTip();
                return _ToolTipFormattedText;
            }
            set
            {
                _ToolTipFormattedText = value;
            }
        }

        //
        //creates the HTML ToolTip if it does not exist
        //
        private void createToolTip()
        {
            _ToolTipFormattedText = "<span style=\"font-weight:bold;\">" + _Name + "</span>";
            if (_UOM.Length > 0)
                _ToolTipFormattedText = _ToolTipFormattedText + "&nbsp;&nbsp;(" + _UOM + ")";
            if (_Description.Length > 0)
            {
                _ToolTipFormattedText = _ToolTipFormattedText + "<br/>";
                // Lines break at the first space at or after character 100, so a line can run past
                // 100. If there is no space after 100, the rest is kept whole. Each break cuts a
                // copy of the description down to its remaining tail.
                string Desc = _Description;
                while (Desc.Length > 100)
                {
                    int Pos;
                    Pos = Desc.IndexOf(' ', 100);
                    if (Pos > 0)
                    {
                        _ToolTipFormattedText = _ToolTipFormattedText + Desc.Substring(0, Pos) + "<br/>";
                        Desc = Desc.Substring(Pos);
                    }
                    else
                        break;
                }
                _ToolTipFormattedText = _ToolTipFormattedText + Desc;
            }
        }

        /// <summary>
        /// This is used only to remember the row number in the grid when the entire list is used as the datasource.
        /// </summary>
        public int GridRow
        {
            get
            {
                return _GridRow;
            }
            set
            {
                _GridRow = value;
            }
        }

        /// <summary>
        /// This collection holds the bit to value pairs for displaying the value in a tooltip.
        /// </summary>
        /// <value></value>
        public ParameterBitFlags BitFlags
        {
            get
            {
                return _flags;
            }
            set
            {
                _flags = value;
            }
        }

        /// <summary>
        /// This Collection holds the value to description pairs for displaying the value in a tooltip.
        /// </summary>
        /// <value></value>
        public ParameterValueRange RangeValues
        {
            get
            {
                return _ranges;
            }
            set
            {
                _ranges = value;
            }
        }
    }

    /// <summary>
    /// Collection of the Bit Flags and the meaning of the bit flags for the device parameter.
    /// </summary>
    public class ParameterBitFlags : CollectionBase
    {
        #region Methods

        /// <summary>
        /// This method will add the bit info to the list.
        /// </summary>
        /// <param name="NewFlag">The new bit flag to add.</param>
        public virtual void Add(ParameterBitInfo NewFlag)
        {
            this.List.Add(NewFlag);
            // Both tooltips are rebuilt in full after every added flag.
            createToolTip();
        }
        /// <summary>
        /// This method will add the bit info to the list.
        /// </summary>
        /// <param name="ByteNumber">The byte the bit flag occurs.</param>
        /// <param name="BitNumber">The Bit the bit flag occurs.</param>
        /// <param name="Description">The Description of the bit flag.</param>
        public virtual void Add(int ByteNumber, int BitNumber, string Description)
        {
            ParameterBitInfo NewBitInfo = new ParameterBitInfo();
            NewBitInfo.ByteNumber = ByteNumber;
            NewBitInfo.BitNumber = BitNumber;
            NewBitInfo.Description = Description;
            this.Add(NewBitInfo);
            createToolTip();
        }
        public virtual void Add(XmlElement xmleParameter)
        {
            // Only the children of the first Flags element are read. Each child must be an element
            // with numeric byte and bit attributes, or the cast or the conversion throws.
            XmlNodeList xmlnBitFlags = xmleParameter.GetElementsByTagName("Flags");
            if (xmlnBitFlags.Count > 0)
            {
                foreach (XmlElement xmleBitFlag in xmlnBitFlags.Item(0))
                {
                    Add(Convert.ToInt16(xmleBitFlag.GetAttribute("byte")), Convert.ToInt16(xmleBitFlag.GetAttribute("bit")),
                        xmleBitFlag.GetAttribute("description"));
                }
            }
            createToolTip();
        }
        private void createToolTip()
        {
            if (List.Count > 0)
            {
                // ToolTip is a coloured HTML table, while FormattedTextToolTip is a plain-text
                // layout padded with non-breaking spaces. Both are built from the same list.
                _toolTipText = "<table style=\"font-size: 10px; color: '#404040';\">";
                _toolTipText = _toolTipText + "<tr bgcolor=\"#404040\" style=\"font-size: 10px; color: '#FFFFFF';\">" + "<td>Byte</td><td>Bit&nbsp;</td><td>Description</td>";
                _toolTipFormattedText = "<br/>" + "<b>" + "Byte&nbsp;&nbsp;Bit&nbsp;&nbsp;Description</b>";

                foreach (ParameterBitInfo BitInfo in List)
                {
                    _toolTipText += "<tr>";
                    _toolTipFormattedText += "<br/>";

                    _toolTipText += "<td>" + BitInfo.ByteNumber + "</td>";
                    _toolTipFormattedText += "&nbsp;&nbsp;" + BitInfo.ByteNumber + "&nbsp;";
                    _toolTipText += "<td>" + BitInfo.BitNumber + "</td>";
                    _toolTipFormattedText += "&nbsp;&nbsp;" + BitInfo.BitNumber + "&nbsp;";
                    _toolTipText += "<td>" + BitInfo.Description + "</td>";
                    _toolTipFormattedText += "&nbsp;&nbsp;" + BitInfo.Description + "&nbsp;";
                    _toolTipText += "</tr>";
                }
                _toolTipText += "</table>";
                _toolTipFormattedText += "<br/>";
            }
            else
            {
                // With no flags, both tooltips are empty, so adding them to a parameter tooltip
                // adds nothing.
                _toolTipText = "";
                _toolTipFormattedText = "";
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// This gets the description of the bit flag.
        /// </summary>
        /// <param name="ByteNum">int</param>
        /// <param name="BitNum">int</param>
        /// <returns>ParameterBitInfo</returns>
        public virtual ParameterBitInfo this[int ByteNum, int BitNum]
        {
            get
            {
                foreach (ParameterBitInfo BitInfo in List)
                {
                    // Returns the first entry matching both byte and bit, or null.
                    if (BitInfo.ByteNumber.Equals(ByteNum) & BitInfo.BitNumber.Equals(BitNum))
                    {
                        return BitInfo;
                    }
                }
                return null;
            }
        }

        private string _toolTipText;
        private string _toolTipFormattedText;

        public string ToolTip
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                _toolTipText = value;
            }
        }

        public string FormattedTextToolTip
        {
            get
            {
                return _toolTipFormattedText;
            }
            set
            {
                _toolTipFormattedText = value;
            }
        }

        /// <summary>
        /// This method creates a html formatted tooltip displayed when the mouse hovers over the value of a parameter in a device.
        /// </summary>
        /// <param name="value">The value of the parameter to set the bit flags for when creating a tooltip.</param>
        /// <returns>String that holds the runtime tooltip.</returns>
        public string RuntimeToolTip(UInt32 value)
        {
            string RuntimeToolTip = "";
            foreach (MRC.ParameterBitInfo MyBit in this.List)
            {
                // The absolute bit is ByteNumber * 8 + BitNumber. Byte 1, bit 2 gives bit 10, so
                // mask 0x400. Each set flag adds one description line.
                if ((value & (UInt32)Math.Pow(2, MyBit.BitNumber + (MyBit.ByteNumber * 8))) > 0)
                {
                    RuntimeToolTip = RuntimeToolTip + MyBit.Description + "<br/>";
                }
            }
            return RuntimeToolTip;
        }
        #endregion
    }

    /// <summary>
    /// Description of Bit Flags Info.
    /// </summary>
    public class ParameterBitInfo
    {
        private int _byte_number;
        private int _bit_number;
        private string _description;


        public int ByteNumber
        {
            get
            {
                return _byte_number;
            }
            set
            {
                _byte_number = value;
            }
        }
        public int BitNumber
        {
            get
            {
                return _bit_number;
            }
            set
            {
                _bit_number = value;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
    }

    /// <summary>
    /// Description of Parameter Value Range.
    /// </summary>
    public class ParameterValueRange : CollectionBase
    {
        private string _range;
        private string _toolTipFormattedText;
        /// <summary>
        /// the range of values that are valid for the indexed parameter
        /// </summary>
        public string Range
        {
            get
            {
                return _range;
            }
            set
            {
                _range = value;
            }
        }
        public virtual void Add(ParameterValue NewValue)
        {
            this.List.Add(NewValue);
        }

        public virtual void Add(int Value, string Description)
        {
            ParameterValue NewValue = new ParameterValue();
            NewValue.Value = Value;
            NewValue.Description = Description;
            this.Add(NewValue);
        }

        public virtual void Add(XmlElement xmleParameter)
        {
            XmlNodeList xmlnRangeValues = xmleParameter.GetElementsByTagName("RangeValues");
            if (xmlnRangeValues.Count > 0)
            {
                // The text is appended to, never reset, so reading the same element twice repeats
                // the section. A null starting value concatenates as empty.
                _toolTipFormattedText = _toolTipFormattedText + "<br/>" + "<b>" + "Value &nbsp;&nbsp; Description" + "</b>";
                foreach (XmlElement xmleRangeValue in xmlnRangeValues.Item(0))
                {
                    _toolTipFormattedText = _toolTipFormattedText + "<br/>";
                    _toolTipFormattedText = _toolTipFormattedText + "&nbsp;&nbsp;" + xmleRangeValue.GetAttribute("value");
                    // A one-character value gets an extra space so its description lines up with
                    // two-character values.
                    if (xmleRangeValue.GetAttribute("value").Length == 1)
                    {
                        _toolTipFormattedText = _toolTipFormattedText + "&nbsp;";
                    }
                    _toolTipFormattedText = _toolTipFormattedText + "&nbsp;&nbsp;" + xmleRangeValue.GetAttribute("description");
                    // Values are parsed as Int16, so non-numeric or missing values throw after the
                    // tooltip text has already been extended.
                    Add(Convert.ToInt16(xmleRangeValue.GetAttribute("value")), xmleRangeValue.GetAttribute("description"));
                }
                _toolTipFormattedText = _toolTipFormattedText + "<br/>";
            }
        }

        #region Properties

        /// <summary>
        /// This method will lookup the value and be returned the description.
        /// </summary>
        /// <param name="Value">int</param>
        /// <returns>ParameterValue</returns>
        public virtual ParameterValue this[int Value]
        {
            get
            {
                foreach (ParameterValue RangeValue in List)
                {
                    // Returns the first entry with this exact value, or null when there is none.
                    if (RangeValue.Value.Equals(Value))
                    {
                        return RangeValue;
                    }
                }
                return null;
            }
        }
        public string FormattedTextToolTip
        {
            get
            {
                return _toolTipFormattedText;
            }
            set
            {
                _toolTipFormattedText = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Description of ParameterValue.
    /// </summary>
    public class ParameterValue
    {
        /// <summary>
        /// When a paramater has a value that converts to text, this is the actual value
        /// </summary>
        private int _value;

        public int Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// When a paramater has a value that converts to text, this is the description of the value
        /// </summary>
        private string _descr;

        public string Description
        {
            get
            {
                return this._descr;
            }
            set
            {
                this._descr = value;
            }
        }
    }
}
