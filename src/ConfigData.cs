/*
 * Saves and restores a meter configuration as a binary file laid out as a 32-bit value, seven
 * length-prefixed reading-label strings, then three raw byte blocks of 256, 20 and 970 bytes that
 * are taken from and put back into ScrnSup. The writer and both readers walk this layout in the
 * same order, so changing one field means changing all three methods. check_config_lastused_type
 * reads the last used config file only far enough to compare two identifier bytes with the
 * connected meter.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MeterView_XL
{
    public class ConfigData
    {
        public enum ACCESS_RW : int
		{
            ACC_RW     = 0x0000,   // read & write
            ACC_RO     = 0x0001,   // read only
            ACC_WO     = 0x0002    // write only
        }

        public MVXL_Main MainForm;
        public Int16 ConfigItemsRead;
        public ConfigData(MVXL_Main locClass)
        {
            MainForm = locClass;
        }

        public bool write_config_data(string locFileName)
        {
            int i;
            bool passFail = true;
            // Written as the first four bytes; the readers read it back only to step past it.
            System.Int32 locFileID = 1246;
            BinaryWriter writer;

            Stream  dst = File.Open(locFileName, FileMode.Create);

            using (writer = new BinaryWriter(dst))
            {
                try
                {
                    // The byte arrays below are written raw with no length, so a file round-trips
                    // only if MeterViewHeader, MeterID and MeterConfig are exactly 256, 20 and 970
                    // bytes long.
                    writer.Write(locFileID);
                    for (i = 0; i < 7; i++)
                    {
                        // BinaryWriter.Write(string) puts each label's length in front of it,
                        // which is how ReadString later finds where the label ends.
                        writer.Write(MainForm.LastUseData.LastData.ReadingLabels[i]);
                    }
                    // 256 - meter file header
                    writer.Write(MainForm.ScrnSup.MeterViewHeader);
                    // 20 - customer identifier
                    writer.Write(MainForm.ScrnSup.MeterID);
                    // 970 - config block
                    writer.Write(MainForm.ScrnSup.MeterConfig);
                }
                catch
                {
                    passFail = false;
                }
                finally
                {
                    writer.Close();
                }
            }

            return passFail;
        }

        public bool read_config_data(string locFileName)
        {
            int i;
            bool passFail = false;

            if (File.Exists(locFileName))
            {
                BinaryReader reader = new BinaryReader(File.Open(locFileName, FileMode.Open));

                using (reader)
                {
                    try
                    {
                        // The leading value is read only to move past it; its content is not
                        // checked.
                        i = reader.ReadInt32();
                        for (i = 0; i < 7; i++)
                        {
                            MainForm.LastUseData.LastData.ReadingLabels[i] = reader.ReadString();
                        }

                        // 256 - meter file header
                        MainForm.ScrnSup.MeterViewHeader = reader.ReadBytes(256);

                        // 20 - customer identifier 
                        MainForm.ScrnSup.MeterID = reader.ReadBytes(20);

                        // config block
                        MainForm.ScrnSup.MeterConfig = reader.ReadBytes(970);
                        reader.Close();
                        // A file that ends inside the labels makes ReadString throw, which the
                        // catch handles, but ReadBytes just returns fewer bytes, so a file cut
                        // short inside a block is accepted and stored as shorter arrays.
                        passFail = true;
                    }
                    catch
                    {
                        if (reader != null)
                            reader.Close();
                        // Labels and blocks assigned before the failure keep their new values;
                        // only the result reports false.
                        passFail = false;
                    }
                }
            }
            return passFail;
        }

        // check first if the config file is for the meter that is currently connected
        // or wasn't this would corrupt the connected meter
        public bool check_config_lastused_type(byte locModel, byte locSFT)
        {
            int i;
            bool passFail = false;

            // add a path to the last used file first
            string TempFileName = Application.StartupPath + "\\Meter Data\\" + MainForm.LastUseData.LastData.LastUsedConfig;

            // read the identifier and see if it matches the connected meter
            byte[] temp = new byte[256];
            // A missing file returns false, as does any read failure below.
            if (File.Exists(TempFileName))
            {
                BinaryReader reader = new BinaryReader(File.Open(TempFileName, FileMode.Open));
                using (reader)
                {
                    try
                    {
                        i = reader.ReadInt32();
                        for (i = 0; i < 7; i++)
                        {
                            // TempFileName is reused only to move past the labels; the path is no
                            // longer needed once the file is open.
                            TempFileName = reader.ReadString();
                        }
                        // 256 - meter file header
                        temp = reader.ReadBytes(256);
                        // 20 - customer identifier 
                        temp = reader.ReadBytes(20);
                        // temp now holds the 20-byte customer identifier; if the file ended early
                        // the array is shorter, and indexing byte 2 or 3 throws, which the catch
                        // turns into false.
                        reader.Close();

                        // check bytes 2 and 3
                        if ((locModel == temp[2]) &&
                            (locSFT == temp[3]))
                        {
                            passFail = true;
                        }
                    }
                    catch
                    {
                        if (reader != null)
                            reader.Close();
                        passFail = false;
                    }
                }
            }
            return passFail;
        }
    }
}
