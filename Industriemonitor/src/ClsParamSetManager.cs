/*
 * Keeps a fixed table of 999 parameter-set entries in memory and mirrors it to a comma-separated
 * index file in the user's ApplicationData folder and to the device's MMC. The constructor fills
 * the table with numbered blank entries, which later parsing then overwrites in place. Loading
 * fetches the index from the MMC and parses the local file into the table. If that fails and no
 * local file exists, a blank table is written to the PC first and then to the MMC. That order
 * matters because the MMC upload sends the local file.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using SELDAVIK.UserControlsForMonitor;

namespace Industriemonitor
{
    public class ClsParamSetManager
    {

        /// <summary>
        /// Supplies the device's MMC file access and the device name shown in the MMC write error
        /// dialog.
        /// </summary>
        private DeviceWorker mDeviceWorker;

        /// <summary>
        /// returns the default parameter set directory name
        /// </summary>
        public string DefaultParamSetDirName
        {
            get { return mDefaultParamSetDirName; }
        }

        /// <summary>
        /// returns the default parameter set filename
        /// </summary>
        public string DefaultParamSetFileName
        {
            get { return mDefaultParamSetFileName; }
        }
        

        /// <summary>
        /// The single local index file that parsing reads and both write methods use.
        /// </summary>
        private string mDefaultParamSetFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Parsets.inf";
        private string mDefaultParamSetDirName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\";

        /// <summary>
        /// Fixed at 999 slots, so the index file holds at most 999 lines; ParseParamSettings
        /// assumes every slot is already non-null.
        /// </summary>
        public ParamSetInfo[] ParamSetInfos = new ParamSetInfo[999];
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ClsParamSetManager"/> class.
        /// </summary>
        /// <param name="DevWorker">The dev worker.</param>
        public ClsParamSetManager(DeviceWorker DevWorker)
        {
            mDeviceWorker = DevWorker;
            // The index is written into ApplicationData, which a new account under Mono lacks.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

            // generate empty paramset array
            GenerateEmptyParamSet();
        }


        /// <summary>
        /// Load the Paramset Settings from the MMC
        /// </summary>
        public void LoadParamSettingsFromMMC()
        {
            try
            {
                string aPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // ParseParamSettings then reads mDefaultParamSetFileName, not anything returned
                // here.
                mDeviceWorker.Device.ProcessFiles.MMC.GetFile(aPath, "\\MP85\\Parsets.inf");
                ParseParamSettings();
            }
            catch (Exception)
            {
                // paramset file not exist generate empty one
                if (!File.Exists(mDefaultParamSetFileName))
                {
                    // Any failure from fetch or parse lands here, but the table is reset only when
                    // no local file exists; otherwise entries parsed before a bad line keep their
                    // new values and the rest keep their old ones.
                    GenerateEmptyParamSet();

                    WriteParamSettingsToPC();
                    WriteParamSettingsToMMC();
                }
            }
        }

        /// <summary>
        /// Write the paramset settings to the MMC
        /// </summary>
        public void WriteParamSettingsToMMC()
        {
            try
            {
                // Uploads the local index file, so WriteParamSettingsToPC must have written it
                // before this call.
                mDeviceWorker.Device.ProcessFiles.MMC.WriteFile("\\MP85\\", mDefaultParamSetFileName, null);
            }
            catch (Exception)
            {
                FormQuestionDialog aDlg = new FormQuestionDialog(Industriemonitor.Properties.Resources.txt_ERROR_WRITING_PS_TO_MMC + mDeviceWorker.Device.Name);
                aDlg.ShowDialog();
            }            
        }

        /// <summary>
        /// Writes the parameter set settings to pc.
        /// </summary>
        public void WriteParamSettingsToPC()
        {
            StreamWriter mStreamWriter = null;
            int i;
            try
            {
                mStreamWriter = new StreamWriter(mDefaultParamSetFileName);
                // write new one
                for (i = 0; i < ParamSetInfos.Length; i++)
                {
                    // One line per slot, "number,name,fittingnumber,fittingname"; a comma inside
                    // any field would give more than four fields, which ParseParamSettings
                    // rejects.
                    mStreamWriter.WriteLine(ParamSetInfos[i].ParamSetNumber + "," +
                                            ParamSetInfos[i].ParamSetName + "," +
                                            ParamSetInfos[i].FittingNumber + "," +
                                            ParamSetInfos[i].FittingName);
                }
                mStreamWriter.Flush();
                mStreamWriter.Close();

            }
            catch (Exception)
            {
                FormQuestionDialog aDlg = new FormQuestionDialog(Industriemonitor.Properties.Resources.txt_ERROR_WRITING_PS_TO_PC);
                aDlg.ShowDialog();
            } 
        }

        /// <summary>
        /// Generates an empty param set file in memory
        /// </summary>
        public void GenerateEmptyParamSet()
        {
            for (int i = 0; i < ParamSetInfos.Length; i++)
            {
                ParamSetInfos[i] = new ParamSetInfo();
                // Zero-padded one-based numbers, e.g. i = 0 gives "001" and i = 998 gives "999".
                ParamSetInfos[i].ParamSetNumber = (i + 1).ToString("000");
                ParamSetInfos[i].ParamSetName = "";
                ParamSetInfos[i].FittingNumber = "";
                ParamSetInfos[i].FittingName = "";
            }
        }

        public string LoadFileToString(string Filename)
        {
            StreamReader mStreamReader = null;
            StringBuilder mStringWriter = new StringBuilder();

            // The true argument lets a byte order mark pick the encoding.
            mStreamReader = new StreamReader(Filename, true);
            string line = "";

            while ((line = mStreamReader.ReadLine()) != null)
            {
                // AppendLine rewrites every line ending as Environment.NewLine and adds one after
                // the last line, so the result may differ from the file's bytes.
                mStringWriter.AppendLine(line);
            }

            mStreamReader.Close();

            return mStringWriter.ToString();
        }

        public void SaveStringToFile(string content, string filename)
        {
            // Replaces any existing file at filename.
            StreamWriter mStreamWriter = new StreamWriter(filename);
            mStreamWriter.Write(content);
            mStreamWriter.Flush();
            mStreamWriter.Close();
        }

        /// <summary>
        /// Parses the param settings
        /// </summary>
        private void ParseParamSettings()
        {
            StreamReader mStreamReader = null;

            // Opened outside the try, so a missing file throws before the finally block;
            // LoadParamSettingsFromMMC catches that exception.
            mStreamReader = new StreamReader(mDefaultParamSetFileName, true);
            try
            {
                int i = 0;

                string line = "";

                // Stops at end of file or after 999 lines; a shorter file leaves the later slots
                // unchanged.
                while ((line = mStreamReader.ReadLine()) != null && i < ParamSetInfos.Length)
                {
                    // split fields
                    string[] splittedLine = line.Split(new char[]{','});
                    
                    if (splittedLine.Length != 4)
                    {
                        // One malformed line aborts the whole parse, and the finally block still
                        // closes the reader.
                        throw new ArgumentException("Error parsing file:" + mDefaultParamSetFileName);
                    }

                    ParamSetInfos[i].ParamSetNumber = splittedLine[0];
                    ParamSetInfos[i].ParamSetName   = splittedLine[1];
                    ParamSetInfos[i].FittingNumber  = splittedLine[2];
                    ParamSetInfos[i].FittingName    = splittedLine[3];
                    i++;
                }
            }
            finally
            {
                mStreamReader.Close();
            }
        }

        #region Datatypes
        /// <summary>
        /// One row of the index; every field defaults to empty so a blank entry writes as its
        /// number followed by three commas.
        /// </summary>
        public class ParamSetInfo
        {
            public string ParamSetNumber = "";
            public string ParamSetName = "";
            public string FittingNumber = "";
            public string FittingName = "";
        }
        #endregion

    }
}
