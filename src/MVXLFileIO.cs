/*
 * Handles the application's text files: comma-separated scale tables, the definitions file that
 * fills MVXL_APP_ID and the meter model list, an appended meter log, and the debug and comm logs.
 * write_scale_data builds a whole scale file in memory from MainForm.get_scale_data.
 * read_scale_data checks the file's header against the meter type, then loads the point count and
 * rows into Points, Input and Display for the caller. The debug and comm log writers do nothing
 * unless CommLogFlag is true. Each method opens and closes its own file on every call.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace MeterView_XL
{
    // 09/16/2020 (v2.1) enhanced temp input scale table beyond 8 points. OK for one and two 32 pts.
    public class TEMP_SCALE
    {
        /// <summary>
        /// Static, so every TEMP_SCALE shares one 32-entry array, and assigning it replaces the
        /// array for all of them; the other fields belong to each instance.
        /// </summary>
        public static float[] input
        {
            get { return _input; }
            set { _input = value; }
        }
        public int pv2Source;
        public int function;
        public int points;
        public string family;
        public string units;
        public string timebase;

        public TEMP_SCALE()
        {
        }
        static float[] _input = new float[32];
    }

    public class MVXLFileIO
    {
        public MVXL_Main MainForm;
        public bool CommLogFlag;
        public string CommLogText;

        public int PV2Source;
        public int Function;
        public int Points;
        public int Family;
        public int Units;
        public int Timebase;
        /// <summary>
        /// Input and Display hold 32 points, which caps the rows read_scale_data will take; entries
        /// past Points keep whatever they held before.
        /// </summary>
        public float[] Input = new float[32];
        public float[] Display = new float[32];

        // class constructor
        public MVXLFileIO(MVXL_Main locClass)
        {
            MainForm = locClass;
            // Read once here, so a later change to the saved setting has no effect on this object
            // until CommLogFlag is set again.
            CommLogFlag = Properties.Settings.Default.CommLogFlag;
        }

        /// <summary>
        /// Overwrites locFileName with a header line naming the scale kind, a 'Points count,N'
        /// line, empty lines, the row get_scale_data gives for index -1, then rows 0 to numPoints -
        /// 1; read_scale_data parses this same layout. Returns true only if the write succeeded.
        /// </summary>
        public bool write_scale_data(string locFileName, string PV2Source, string scaleFunc,
            int numPoints, string unitsFamily, string scaleUnits, string scaleTimeBase, bool whichPV)
        {
            bool passFail = false;
            int i;
            string tempString;
            TextWriter stream = null;

            // generate a string output of the scale data
            tempString = "MeterView XL,";
            // whichPV true means the process or totalizer scale, chosen by MainForm.UseTotalizer
            // at write time; false marks the dual scale, which the reader checks for with "Dual".
            if (whichPV)
            {
                if (MainForm.UseTotalizer) tempString += "Totalizer Scale Data\r\n";
                else tempString += "Process Scale Data\r\n";
            }
            else
            {
                tempString += "Dual Scale Data\r\n";
            }
            tempString += "Points count," + numPoints.ToString() + "\r\n";
            // These empty lines carry no second field, so get_scale_line passes over them on its
            // way to the row that follows.
            tempString += "\r\n\n";

            // put the data on a scrap page
            tempString += MainForm.get_scale_data(-1, whichPV);

            for (i = 0; i < numPoints; i++)
            {
                tempString += MainForm.get_scale_data(i, whichPV);
            }

            try
            {
                // false turns off appending, so an existing file is replaced.
                stream = new StreamWriter(locFileName, false);
                stream.WriteLine(tempString);
                passFail = true;
            }
            catch (IOException e)
            {
                // An IOException leaves the result false; the message is not shown anywhere.
                string temp = e.Message.ToString();
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return passFail;
        }

        // parse and load the data, return a message string for any bad news
        public string read_scale_data(string locFileName, bool whichPV)
        {
            // Here passFail true means the file is rejected; only the full success check below
            // clears it. Every path that does not return early ends in 'Bad scale file format' or
            // 'Ok'.
            bool passFail = true;
            int i;
            string tempString;
            string[] temp;
            TextReader stream = null;

            try
            {
                // read the file in
                // check if this is really a process scale file
                stream = new StreamReader(locFileName);
                // The early returns below still pass through finally, which closes the stream.
                tempString = stream.ReadLine();
                if (whichPV)
                {
                    // A header that contains neither "Totalizer" nor "Process" is accepted for either
                    // meter type.
                    if (tempString.Contains("Totalizer"))
                    {
                        if (MainForm.UseTotalizer == false)
                        {
                            return "Wrong meter type, this scale is for a totalizer";
                        }
                    }
                    else if (tempString.Contains("Process") && MainForm.UseTotalizer)
                    {
                        return "Wrong meter type, this scale is for a process meter";
                    }
                }
                else
                {
                    if (tempString.Contains("Dual") == false)
                        return "Wrong meter type, this scale is NOT for a dual scale meter";
                }

                // load all the relavent data
                tempString = get_scale_line("Points", stream);
                // get_scale_line has consumed every line up to and including the 'Points count'
                // row, so the next search starts after it; no count within ten lines gives "" and
                // the file is rejected.
                if (tempString != "")
                {
                    // A count outside 2..32, the points list's range and the length of Input and
                    // Display, is a format error, and so is a count or value that does not parse.
                    Points = int.Parse(tempString);

                    // The row matched for "Pt" is consumed and not stored; the point rows are the
                    // lines after it.
                    tempString = get_scale_line("Pt", stream);
                    if (tempString != "")
                    {
                        for (i = 0; i < Points && i < Input.Length; i++)
                        {
                            // Point rows are "label,input,display". A missing row or one without
                            // exactly three fields stops the loop, leaving i below Points and the
                            // result a format error. Rows read before it are already stored.
                            tempString = stream.ReadLine();
                            if (tempString == null) break;
                            temp = tempString.Split(',');
                            if (temp.Length != 3) break;
                            // Example: the row '0,4.0,100.0' stores 4.0 in Input[0] and 100.0 in
                            // Display[0]; the first field is ignored.
                            Input[i] = float.Parse(temp[1]);
                            Display[i] = float.Parse(temp[2]);
                        }
                        // The file is accepted only if every row parsed and the count is at least 2.
                        if (i == Points && Points >= 2)
                        {
                            // Example: Points 3 with three good rows leaves i at 3, so the file is
                            // accepted.
                            passFail = false;
                        }
                    }
                }
            }
            catch (IOException e)
            {
                // Read and parse failures fall through to the format message; the exception text
                // is not returned.
                tempString = e.Message;
            }
            catch (FormatException e)
            {
                tempString = e.Message;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            // Points, Input and Display are changed even when the file is rejected, so their
            // values are meaningful only after 'Ok'.
            if (passFail)
                return "Bad scale file format";
            else
                return "Ok";
        }

        // 07/20/2018 (v1.1)
        // Read the app definition data to set display enhancements and meter model data
        public bool read_app_ID()
        {
            bool passFail = false;
            bool modelParse = false;
            int cnt;
            int i;
            string[] lines;
            string[] temp;

            TextReader stream = null;
            try
            {
                // The definitions file sits in the Resources folder under the program directory;
                // if opening it throws an IOException, nothing is loaded and MVXL_APP_ID keeps its
                // previous values.
                stream = new StreamReader(Application.StartupPath + "\\Resources\\MVXLDefinitions.txt");

                // read the data and parse it out by using \r\n as the delimiters
                lines = stream.ReadToEnd().Split('\r', '\n');

                // find the app data which can be preceeded anywhere in the file 
                for (i = 0; i < lines.Length; i++)
                {
                    // Splitting on both '\r' and '\n' turns each CRLF into an extra empty entry,
                    // which is skipped here; blank lines in the file are dropped the same way.
                    if (!string.IsNullOrEmpty(lines[i]))
                    {
                        // check for comment lines and omit, the var name and data is delimited by ":"
                        if (!lines[i].StartsWith("//"))
                        {
                            // Only the text between the first and second colon is used as the
                            // value, so 'Key:a:b' yields 'a'.
                            temp = lines[i].Split(':');

                            // this first function catches everything after the MeterType tag and before the
                            // EndMeterType tag for the meter setting up we'll set a flag to know we're with 
                            // the meter list under the ident header
                            if (modelParse)
                            {
                                // The MeterType line itself is not passed on, because the flag is
                                // set only in the switch below; each later line up to EndMeterType
                                // goes to set_PL_model as a name and a value.
                                if (temp[0] != "EndMeterType")
                                {
                                    MainForm.ScrnSup.set_PL_model(temp[0], temp[1]);
                                }
                            }

                            switch (temp[0])
                            {
                                case "AppName":
                                    MVXL_APP_ID.AppName = temp[1];
                                    break;
                                case "CoName":
                                    MVXL_APP_ID.CoName = temp[1];
                                    break;
                                case "CoAddress":
                                    MVXL_APP_ID.CoAddress = temp[1];
                                    break;
                                case "WebSite":
                                    MVXL_APP_ID.WebSite = temp[1];
                                    break;
                                case "LogoFile":
                                    MVXL_APP_ID.LogoFile = temp[1];
                                    break;
                                case "IconFile":
                                    MVXL_APP_ID.IconFile = temp[1];
                                    break;
                                case "BannerColor":
                                    MVXL_APP_ID.BanColor = temp[1];
                                    break;
                                case "MeterImage":
                                    MVXL_APP_ID.MeterImage = temp[1];
                                    break;
                                case "MeterType":
                                    MainForm.ScrnSup.init_PL_model();
                                    modelParse = true;
                                    break;
                                case "EndMeterType":
                                    modelParse = false;
                                    break;
                                case "About":
                                    // this text is presented in a multi-line box so it needs to be
                                    // parsed until the 'EndAbout' string has been found.
                                    MVXL_APP_ID.AboutText = "";
                                    // Lines after the About line, up to one containing 'EndAbout',
                                    // are joined with Environment.NewLine; any text after 'About:'
                                    // on the tag line is not used. Without an EndAbout line, the
                                    // rest of the file is taken.
                                    cnt = i + 1;

                                    // loop with a terminating condition based on a string
                                    while (cnt < lines.Length)
                                    {
                                        if (lines[cnt] != "")
                                        {
                                            if (lines[cnt].Contains("EndAbout")) break;
                                            else
                                                // add a return-linefile character
                                                MVXL_APP_ID.AboutText += lines[cnt] + Environment.NewLine;
                                        }
                                        cnt++;
                                    }

                                    // move i to the ending cnt so we don't have to process 
                                    // that portion of the file
                                    i = cnt;
                                    // i now points at the EndAbout line, and the for loop's
                                    // increment moves past it.
                                    break;
                            }
                        }
                    }
                }
            }
            catch (IOException e)
            {
                _ = e.Message;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return passFail;
        }

        // get the data from the start of the file, it should be on the first line
        private string get_scale_line(string locMatch, TextReader locStream)
        {
            string[] tempString;
            string line;
            int i;

            // Reads at most ten lines and returns the second field of the first line whose first
            // field contains locMatch (case-sensitive), so 'Points count,5' gives '5'. The lines
            // read stay consumed, leaving the stream just after the match; no match or end of file
            // returns "".
            for (i = 0; i < 10; i++)
            {
                line = locStream.ReadLine();
                if (line == null) break;
                tempString = line.Split(',');
                if (tempString.Length > 1 && tempString[0].Contains(locMatch)) return tempString[1];
            }
            return "";
        }

        public bool write_meter_log(string locFileName, string textToGo)
        {
            bool passFail = false;
            TextWriter stream = null;

            try
            {
                // true turns on appending, so each call adds a line; an IOException is shown in a
                // message box and the method returns false.
                stream = new StreamWriter(locFileName, true);
                stream.WriteLine(textToGo);
                passFail = true;
            }
            catch (IOException t)
            {
                MessageBox.Show("Meter Log file error\r\n" + t.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return passFail;
        }

        public void write_dbglog(string textToGo, string locFile)
        {
            string[] lines;
            int i;
            TextWriter stream = null;

            // All logging below is skipped unless CommLogFlag is true, and an IOException while
            // logging is ignored.
            if (true == CommLogFlag)
            {
                // Each piece of the split becomes one line prefixed with 'Text:' and a 12-hour
                // hh:mm:ss time. A CRLF splits at '\r' and the '\n' is removed, so 'A\r\nB' writes
                // two lines and a trailing CRLF writes one more with empty text.
                string fileName = Application.StartupPath + "\\" + locFile + ".txt";
                try
                {
                    lines = textToGo.Split('\r');
                    stream = new StreamWriter(fileName, true);
                    for (i = 0; i < lines.Length; i++)
                    {
                        // time stamp the text
                        fileName = "Text: " + DateTime.Now.ToString("hh:mm:ss") +
                            " -- " + lines[i].Replace("\n", "");
                        // fileName is reused for the formatted line once the stream is open, since
                        // the path is no longer needed.
                        stream.WriteLine(fileName);
                    }
                }
                catch (IOException) { }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
        }

        public void write_debuglog(string textToGo)
        {
            string[] lines;
            int i;
            TextWriter stream = null;

            if (true == CommLogFlag)
            {
                // Works like write_dbglog but always writes to DbgLog.txt, with no date in the
                // name.
                string fileName = Application.StartupPath + "\\" + "DbgLog.txt";
                try
                {
                    lines = textToGo.Split('\r');
                    stream = new StreamWriter(fileName, true);
                    for (i = 0; i < lines.Length; i++)
                    {
                        // time stamp the text
                        fileName = "Text: " + DateTime.Now.ToString("hh:mm:ss") +
                            " -- " + lines[i].Replace("\n", "");
                        stream.WriteLine(fileName);
                    }
                }
                catch (IOException) { }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
        }

        // 02/09/2018 added to make a debug message log but with a header title
        public void write_debuglog(string locHeader, byte[] dataToGo, UInt16 locCount)
        {
            UInt16 i;
            TextWriter stream = null;

            if (true == CommLogFlag)
            {
                string temp;
                // The MMddyy date in the name starts a new file each day.
                string fileName = Application.StartupPath + "\\" + "DbgLog " + DateTime.Now.ToString("MMddyy") + ".txt";
                try
                {
                    stream = new StreamWriter(fileName, true);
                    // time stamp the text
                    temp = locHeader + " -- " + DateTime.Now.ToString("hh:mm:ss") + " -- ";
                    // locCount sets how many bytes are dumped and must not exceed dataToGo.Length.
                    for (i = 0; i < locCount; i++)
                    {
                        temp += dataToGo[i].ToString("X2") + " ";
                        // The mask is true after every 32nd byte (i = 31, 63, ...), so 40 bytes
                        // give one line of header plus 32 bytes, then one line of the last 8. With
                        // locCount 0, only the header line is written.
                        if ((i & 0x001f) == 0x1f)
                        {
                            // print 32 byte rows
                            stream.WriteLine(temp);
                            temp = "";
                        }
                    }
                    if (temp.Length > 0)
                        stream.WriteLine(temp);
                }
                catch (IOException) { }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
        }

        public void write_debuglog(byte[] dataToGo, UInt16 locCount)
        {
            UInt16 i;
            TextWriter stream = null;

            if (true == CommLogFlag)
            {
                string temp;
                string fileName = Application.StartupPath + "\\" + "DbgLog " + DateTime.Now.ToString("MMddyy") + ".txt";
                try
                {
                    stream = new StreamWriter(fileName, true);
                    // time stamp the text
                    temp = DateTime.Now.ToString("hh:mm:ss") + " -- ";
                    for (i = 0; i < locCount; i++)
                    {
                        temp += dataToGo[i].ToString("X2") + " ";
                        // Same grouping with a 0x0f mask, giving 16 bytes per line: 20 bytes write
                        // 16, then 4.
                        if ((i & 0x000f) == 0x0f)
                        {
                            // print 16 byte rows
                            stream.WriteLine(temp);
                            temp = "";
                        }
                    }
                    if (temp.Length > 0)
                        stream.WriteLine(temp);
                }
                catch (IOException) { }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
        }

        public void write_commlog(string textToGo)
        {
            string[] lines;
            int i;
            TextWriter stream = null;

            if (true == CommLogFlag)
            {
                // Written to the daily CommLog file without time stamps; the text is split into
                // lines as in write_dbglog.
                string fileName = Application.StartupPath + "\\" + "CommLog " + DateTime.Now.ToString("MMddyy") + ".txt";
                try
                {
                    lines = textToGo.Split('\r');
                    stream = new StreamWriter(fileName, true);
                    for (i = 0; i < lines.Length; i++)
                    {
                        fileName = lines[i].Replace("\n", "");
                        // don't print time stamps for this one
                        stream.WriteLine(fileName);
                    }
                }
                catch (IOException) { }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
        }

        public void write_commlog(string locHeader, byte[] dataToGo, UInt16 locCount)
        {
            UInt16 i;
            TextWriter stream = null;

            if (true == CommLogFlag)
            {
                string temp;
                // Same layout as the headed write_debuglog, 32 bytes per line, but written to the
                // daily CommLog file.
                string fileName = Application.StartupPath + "\\" + "CommLog " + DateTime.Now.ToString("MMddyy") + ".txt";
                try
                {
                    stream = new StreamWriter(fileName, true);
                    // time stamp the text
                    temp = locHeader + " -- " + DateTime.Now.ToString("hh:mm:ss") + " -- ";
                    for (i = 0; i < locCount; i++)
                    {
                        temp += dataToGo[i].ToString("X2") + " ";
                        if ((i & 0x001f) == 0x1f)
                        {
                            // print 32 byte rows
                            stream.WriteLine(temp);
                            temp = "";
                        }
                    }
                    if (temp.Length > 0)
                        stream.WriteLine(temp);
                }
                catch (IOException) { }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
        }

        public void write_commlog(byte[] dataToGo, UInt16 locCount)
        {
            UInt16 i;
            TextWriter stream = null;

            if (true == CommLogFlag)
            {
                string temp;
                // Same as the write_debuglog without a header, 16 bytes per line, but written to
                // the daily CommLog file.
                string fileName = Application.StartupPath + "\\" + "CommLog " + DateTime.Now.ToString("MMddyy") + ".txt";
                try
                {
                    stream = new StreamWriter(fileName, true);
                    // time stamp the text
                    temp = DateTime.Now.ToString("hh:mm:ss") + " -- ";
                    for (i = 0; i < locCount; i++)
                    {
                        temp += dataToGo[i].ToString("X2") + " ";
                        if ((i & 0x000f) == 0x0f)
                        {
                            // print 16 byte rows
                            stream.WriteLine(temp);
                            temp = "";
                        }
                    }
                    if (temp.Length > 0)
                        stream.WriteLine(temp);
                }
                catch (IOException) { }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }
        }
    }
}
