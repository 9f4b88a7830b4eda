/*
 * Keeps the program's last used settings in a LastUsedDataDef and persists them with XmlSerializer
 * to MVXLLastUsedData.dat in the program folder. read_LastUsed_data loads that file. When the file
 * is missing or unreadable, or its poll time is zero, set_lastused_defaults resets every field and
 * rewrites the file. LastData is a public object that other classes, such as ConfigData for the
 * reading labels, read and change in place, and write_LastUsed_data saves whatever it holds at
 * that moment.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace MeterView_XL
{
    // class used to serialize last used data
    [Serializable()]
    public class LastUsedDataDef
    {
        /// <summary>
        /// Seven matches the label loops in ConfigData, which read and write exactly seven
        /// ReadingLabels entries.
        /// </summary>
        public const int READING_COUNT = 7;

        public bool TotalResetEnable { get; set; }
        public bool GTotalResetEnable { get; set; }
        public byte MinResetEnable { get; set; }
        public byte MaxResetEnable { get; set; }
        public string LastUsedConfig { get; set; }
        public string MeterType { get; set; }
        public int SlaveID { get; set; }
        public string COMPort { get; set; }
        public int PBaudRate { get; set; }
        public int PParity { get; set; }
        public UInt16 TransmitDelay { get; set; }
        public int PPortType { get; set; }
        public int PMeterPollTime { get; set; }
        public bool PCLogStart { get; set; }
        public string PCLogInterval { get; set; }
        public string PCLogFile { get; set; }
        public int PCLogFlags { get; set; }
        /// <summary>
        /// A public field rather than a property, and XmlSerializer still writes it; its entries
        /// stay null until set_defaults or a load fills them.
        /// </summary>
        public string[] ReadingLabels = new string[READING_COUNT];

        // setup serial port comms variables 
        // Backup Windows Comm Variables 
        // these are saved for reference purposes only -- don't read these values    
        public int BUSlaveID { get; set; }
        public string BUCOMPort { get; set; }
        public int BUPBaudRate { get; set; }
        public int BUPParity { get; set; }
        public UInt16 BUTransmitDelay { get; set; }
        public int BUPPortType { get; set; }

        public void set_defaults()
        {
            LastUsedConfig = "_MeterDefault.mve";
            MeterType = "UNKNOWN";
            COMPort = "COM1";
            SlaveID = 1;
            PBaudRate = 3;      // 115,200 baud mode 
            PParity = 2;        // even parity 
            TransmitDelay = 10;
            PPortType = 0;
            PMeterPollTime = 1;
            TotalResetEnable = false;
            GTotalResetEnable = false;
            MaxResetEnable = 0;
            MinResetEnable = 0;
            PCLogStart = false;
            PCLogInterval = "00:00:00";
            PCLogFile = "PCLogDefault";
            PCLogFlags = 0x00;
            ReadingLabels = new string[] { "", "", "", "", "", "", "" };
        }
    }

    public class MVXLLastUse
    {
        public MVXL_Main MainForm;
        public LastUsedDataDef LastData;

        public MVXLLastUse(MVXL_Main locClass)
        {
            MainForm = locClass;
            LastData = new LastUsedDataDef();
        }

        // write_LastUsed_data -- serialize the data into the MVXLLastUsedData.dat file
        public void write_LastUsed_data()
        {
            XmlSerializer formatter = new XmlSerializer(typeof(LastUsedDataDef));
            // FileMode.Create replaces any existing file, so the whole file is rewritten from
            // LastData each time.
            FileStream stream =
              new FileStream(Application.StartupPath + "\\MVXLLastUsedData.dat",
              FileMode.Create);
            formatter.Serialize(stream, LastData);
            stream.Close();
        }

        // read_LastUsed_data -- read the file containing the previously used data and load it 
        public void read_LastUsed_data()
        {
            if (File.Exists(Application.StartupPath + "\\MVXLLastUsedData.dat"))
            {
                try
                {
                    // DTDs are refused and no external resources are resolved; a file that
                    // contains a DTD throws and is handled by the catch like any other bad file.
                    using (FileStream stream = new FileStream(Application.StartupPath + "\\MVXLLastUsedData.dat", FileMode.Open))
                    using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        XmlSerializer formatter = new XmlSerializer(typeof(LastUsedDataDef));
                        LastData = (LastUsedDataDef)formatter.Deserialize(reader);
                    }
                }
                catch
                {
                    // Any failure, including a malformed file, replaces every field with defaults
                    // and overwrites the file, so the saved settings are lost.
                    set_lastused_defaults();
                }
            }
            else
            {
                // create file and load with default data 
                set_lastused_defaults();
            }
            
            // hack for older versions
            if (LastData.PMeterPollTime == 0)
                set_lastused_defaults();
        }

        /// <summary>
        /// Changes the current LastData in place and then saves it. A file with no PMeterPollTime
        /// element deserializes with 0 there, which the check in read_LastUsed_data also sends
        /// here, resetting every field.
        /// </summary>
        public void set_lastused_defaults()
        {
            // set defaults and save them as a new file
            LastData.set_defaults();
            write_LastUsed_data();
        }
    }
}
