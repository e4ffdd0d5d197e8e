/*
 * Reads and writes the tool's data files and builds CSV study reports from a loaded study. Study
 * histories are stored as gzip-compressed XML and group profiles as plain XML, both in subfolders
 * of the base directory fixed at construction. The user file is Rijndael-encrypted XML, the
 * customize file plain XML and the pump database an XML array, each in a folder the caller passes
 * in. Pump database access locks an object supplied by the creator and retries failed file
 * operations. Every open first strips the ReadOnly and Hidden attributes. createCSVData walks a
 * StudyHistory group by group, writing one column per animal of that group into a caller-supplied
 * stream that it leaves open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

using Action;
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    /// Holds the base directory and the shared lock; each method opens, uses and closes its own
    /// streams, so no file stays open between calls. The list and pump methods report ordinary
    /// failures with false, but the study, user, customize and group profile save and load methods
    /// let I/O and deserialization exceptions reach the caller.
    /// </summary>
    public class DataManagement
    {
        /// <summary>
        /// Key for the Rijndael transforms in saveUserInfo and loadUserInfo. Both build their
        /// transform from this field and CRYPTOIV, so changing either one makes existing user files
        /// unreadable through loadUserInfo.
        /// </summary>
        private byte[] CRYPTOKEY = 
		{0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
		 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
		 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
		 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
		/// <summary>
		/// Initialization vector paired with CRYPTOKEY; 16 bytes, matching Rijndael's default
		/// 128-bit block size.
		/// </summary>
		private byte[] CRYPTOIV =
		{0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
         0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

        /// <summary>
        /// Root for the study and group-profile subfolders, taken from the working directory when
        /// the object is built; later changes to the working directory do not move it unless the
        /// setter is called.
        /// </summary>
        private string m_BaseDirectory = string.Empty;
        /// <summary>
        /// Folder of the running executable, captured once in the constructor.
        /// </summary>
        private string m_ExecutableDirectory = string.Empty;

		/// <summary>
		/// File names of the user, customize and pump database files. The save and load methods
		/// below spell the same names inline, so renaming one here does not change where they read
		/// or write.
		/// </summary>
		public const string USERINFO_FILENAME = "UserInfo.dat";
		public const string CUSTOMIZEDATA_FIMENAME = "Customize.dat";
		public const string PUMPMANAGEMENTDB_FILENAME = "PumpDB.dat";

        /// <summary>
        /// Retry limit for the pump database loops. With a 10 ms pause after each failure, the
        /// default of 100 gives 101 attempts and about one second of waiting before the error
        /// message.
        /// </summary>
        public int RETRT_MAX = 100;

        /// <summary>
        /// Path of the group profile that getGroupInfoList is reading, kept in a field so the catch
        /// block can name the file that failed.
        /// </summary>
        string m_fullpath;
        /// <summary>
        /// Lock object supplied by the creator. savePumpActStateData and loadPumpActStateData lock
        /// on it, so other code that locks the same instance cannot run while either of them holds
        /// the lock.
        /// </summary>
        private object m_rwLockObj;

        public string BaseDirectory
        {
            get
            {
                return m_BaseDirectory;
            }
            set
            {
                m_BaseDirectory = value;
            }
        }
        public string ExecutableDirectory
        {
            get
            {
                return m_ExecutableDirectory;
            }
            set
            {
                m_ExecutableDirectory = value;
            }
        }

        /// <summary>
        /// The ref parameter only hands over the caller's lock reference, and the field keeps that
        /// same object, which is what makes the lock shared.
        /// </summary>
        public DataManagement(ref object rwLockObj)
        {
            m_rwLockObj = rwLockObj;

            // GetCurrentDirectory depends on how the process was started, so the study and profile
            // folders follow the working directory, not the executable's folder.
            m_BaseDirectory = Directory.GetCurrentDirectory();
            m_ExecutableDirectory = Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// 保存されている検査ファイルの検査ID一覧を取得
        /// </summary>
        /// <param name="studylist"></param>
        /// <returns></returns>
        public bool getStudyList(ref List<string> studylist)
        {
            // Collects the IDs of saved study files by stripping the folder and extension from
            // each name, appending them to studylist without clearing it first. Returns false when
            // the folder is missing, holds no matching file, or listing throws; otherwise true.
            if (!Directory.Exists(m_BaseDirectory + @"\" + UserDef.StudySubDirectory))
            {
                return false;
            }
            try
            {
                // Directory.GetFiles returns full paths of the files ending in
                // UserDef.StudyExtension.
                string[] filenames = Directory.GetFiles(m_BaseDirectory + @"\" + UserDef.StudySubDirectory, "*" + UserDef.StudyExtension);
                
                //見つからない場合は抜ける
                if (filenames.Length == 0)
                {
                    return false;
                }

                for (int i = 0; i < filenames.Length; i++)
                {
                    // The ID is the text after the last directory separator minus its final four
                    // characters, so it is right for a four-character extension that includes the
                    // dot. For example, C:\d\A01.xyz has length 12 and its last separator at 4, so
                    // Substring(5, 12 - 9) yields A01.
                    int index = filenames[i].LastIndexOf(Path.DirectorySeparatorChar);
                    if (index < 0)
                    {
                        // With no separator, the whole name minus its last four characters is
                        // used.
                        studylist.Add(filenames[i].Substring(0, filenames[i].Length - 4));
                    }
                    else
                    {
                        studylist.Add(filenames[i].Substring(index + 1, filenames[i].Length - (index + 5)));
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存されている検査ファイルの検査情報一覧を取得。情報はソートしていない
        /// </summary>
        /// <param name="studyinfolist">検査情報リスト</param>
        /// <param name="IsCompleteOnly">投与が完了しているもののみ（False:全て）取得する</param>
        /// <returns></returns>
        public bool getStudyInfoList(ref List<StudyInformation> studyinfolist, bool IsCompleteOnly, string adminaccount = "")
        {
            //ディレクトリを確認
            if (!Directory.Exists(m_BaseDirectory + @"\" + UserDef.StudySubDirectory))
            {
                return false;
            }

            // Builds one StudyInformation per study file by fully loading it, taking StudyID from
            // the file name and storing the file's full path in Remark. A null list returns false.
            // Otherwise the list is cleared first, so after a later failure it holds only the
            // studies read before the error. Entries keep folder order and are not sorted.
            if (studyinfolist == null)
            {
                return false;
            }
            studyinfolist.Clear();


            //ファイルの検索を行い、該当するファイルの名前とファイル名を取得する
            try
            {
                string[] filenames = Directory.GetFiles(m_BaseDirectory + @"\" + UserDef.StudySubDirectory, "*" + UserDef.StudyExtension);

                //見つからない場合は抜ける
                if (filenames.Length == 0)
                {
                    // No matching file also returns false, with the list left empty.
                    return false;
                }

                for (int i = 0; i < filenames.Length; i++)
                {
                    StudyInformation info = new StudyInformation();
                    StudyHistory hist = null;

                    int index = filenames[i].LastIndexOf(Path.DirectorySeparatorChar);
                    if (index < 0)
                    {
                        info.StudyID = filenames[i].Substring(0, filenames[i].Length - 4);
                        info.Remark = filenames[i];
                    }
                    else
                    {
                        info.StudyID = filenames[i].Substring(index + 1, filenames[i].Length - (index + 5));
                        info.Remark = filenames[i];
                    }

                    //検査内容を確認し、情報を取得する
                    if (loadStudyFromXML(ref hist, info.Remark))
                    {
                        // Only studies that load are considered. loadStudyFromXML returns false
                        // for a missing file, but a corrupt file throws, which ends the whole scan
                        // with false.
                        info.StudyName = hist.StudyInfo.StudyName;
                        info.StudyDate = hist.StudyInfo.StudyDate;
                        info.UserName = hist.StudyInfo.UserName;

                        bool bSet = true;

                        //完了の条件でフィルタをかける
                        if (IsCompleteOnly && !hist.IsStudyComplete)
                        {
                            // With IsCompleteOnly set, studies whose IsStudyComplete is false are
                            // left out.
                            bSet = false;
                        }

                        //管理者フィルタをかける
                        if (!string.IsNullOrEmpty(adminaccount) && hist.StudyInfo.UserName == adminaccount)
                        {
                            // A non-empty adminaccount excludes studies whose UserName equals it;
                            // with the default empty string, no study is excluded by user.
                            bSet = false;
                        }

                        if (bSet)
                        {
                            studyinfolist.Add(info);
                        }

                        // The loaded history is disposed once its three fields are copied, whether
                        // the study was kept or skipped.
                        hist.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deserializes every group profile in the profile folder into groupinfolist, which is
        /// cleared first. Returns false when the folder is missing, the list is null or no file
        /// matches. A file that cannot be opened or parsed stops the scan, shows its path in a
        /// message box and returns false, leaving the profiles read so far in the list.
        /// </summary>
        public bool getGroupInfoList(ref List<GroupInformation> groupinfolist)
        {
            //ディレクトリを確認
            if (!Directory.Exists(m_BaseDirectory + @"\" + UserDef.GroupProfileSubDirectory))
            {
                return false;
            }

            if (groupinfolist == null)
            {
                return false;
            }
            groupinfolist.Clear();

            //ファイルの検索を行い、該当するファイルの名前とファイル名を取得する
            try
            {
                string[] filenames = Directory.GetFiles(m_BaseDirectory + @"\" + UserDef.GroupProfileSubDirectory, "*" + UserDef.GroupProfileExtension);

                //見つからない場合は抜ける
                if (filenames.Length == 0)
                {
                    return false;
                }

                // One serializer is built and reused for every file.
                XmlSerializer xs = new XmlSerializer(typeof(GroupInformation));

                for (int i = 0; i < filenames.Length; i++)
                {
                    string filename = filenames[i];
                    m_fullpath = filename;
                    //属性情報処理
                    FileInfo info = new FileInfo(filename);

                    // Refresh reads the current attributes before they are edited. Clearing
                    // ReadOnly lets FileMode.Open, which asks for read-write access, succeed on a
                    // read-only file; the attributes stay cleared afterwards.
                    if (File.Exists(filename))
                    {
                        info.Refresh();
                        info.Attributes &= ~FileAttributes.ReadOnly;
                        info.Attributes &= ~FileAttributes.Hidden;
                    }

                    using (FileStream fs = new FileStream(filename, FileMode.Open))
                    {
                        groupinfolist.Add((GroupInformation)xs.Deserialize(fs));
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Data File : " + m_fullpath.ToString(), "Message");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a study history as gzip-compressed XML to the study folder under the base
        /// directory, named filename plus UserDef.StudyExtension, creating the folder if needed and
        /// overwriting any existing file. filename is the bare study name, whereas loadStudyFromXML
        /// takes a full path. Errors propagate, so a normal return is always true.
        /// </summary>
        public bool saveStudyToXML(StudyHistory studyhistory, string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(StudyHistory));

            if (!Directory.Exists(m_BaseDirectory + @"\" + UserDef.StudySubDirectory))
            {
                Directory.CreateDirectory(m_BaseDirectory + @"\" + UserDef.StudySubDirectory);
            }
            string fullpath = m_BaseDirectory + @"\" + UserDef.StudySubDirectory + @"\" + filename + UserDef.StudyExtension;

            //属性情報処理
			FileInfo info = new FileInfo(fullpath);

            // FileMode.Create throws on a hidden or read-only file, so both attributes are removed
            // first.
            if (File.Exists(fullpath))
            {
				info.Refresh();
				info.Attributes &= ~FileAttributes.ReadOnly;
				info.Attributes &= ~FileAttributes.Hidden;
			}
			
			using (FileStream fs = new FileStream(fullpath, FileMode.Create))
			{
				// leaveOpen true keeps the file stream for the using block to dispose. The gzip
				// stream must be closed before that, because closing writes the compressed tail;
				// without it the file is truncated and loadStudyFromXML cannot read it.
				GZipStream st = new GZipStream(fs, CompressionMode.Compress, true);
				
				xs.Serialize(st, studyhistory);
				
                st.Close();
                st.Dispose();
			}

            return true;
        }

        /// <summary>
        /// Replaces studyhistory with the history read from the gzip-compressed XML file at the
        /// full path filename. Any history passed in is disposed and set to null first, so after a
        /// false return for a missing file the caller's reference is null. Open and parse errors
        /// propagate as exceptions.
        /// </summary>
        public bool loadStudyFromXML(ref StudyHistory studyhistory, string filename)
        {
            if (studyhistory != null)
            {
                studyhistory.Dispose();
                studyhistory = null;
            }
            if (!File.Exists(filename))
            {
                return false;
            }

            XmlSerializer xs = new XmlSerializer(typeof(StudyHistory));

            string fullpath = filename;

            //属性情報処理
            FileInfo info = new FileInfo(fullpath);

            if (File.Exists(fullpath))
            {
                info.Refresh();
                info.Attributes &= ~FileAttributes.ReadOnly;
                info.Attributes &= ~FileAttributes.Hidden;
            }

            using (FileStream fs = new FileStream(fullpath, FileMode.Open))
            {
                // The file is read through a decompressing gzip stream to match saveStudyToXML;
                // data without a gzip header makes the deserialization throw.
                GZipStream st = new GZipStream(fs, CompressionMode.Decompress, true);
                studyhistory = (StudyHistory)xs.Deserialize(st);

                st.Close();
                st.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Serializes userinfo to XML and encrypts it into UserInfo.dat inside the folder filepath,
        /// which is given without a trailing backslash because one is added here. The file is
        /// recreated on each save, and errors propagate.
        /// </summary>
        public bool saveUserInfo(UserInformation userinfo, string filepath)
        {
            ICryptoTransform cryption = new RijndaelManaged()
            {
				Key = CRYPTOKEY,
				IV = CRYPTOIV
			}.CreateEncryptor();

            XmlSerializer xs = new XmlSerializer(typeof(UserInformation));

            //情報保存先
            string fullpath = filepath + "\\" + "UserInfo.dat";

            //属性情報処理
			FileInfo info = new FileInfo(fullpath);

            if (File.Exists(fullpath))
            {
				info.Refresh();
				info.Attributes &= ~FileAttributes.ReadOnly;
				info.Attributes &= ~FileAttributes.Hidden;
			}
			
			using (FileStream fs = new FileStream(fullpath, FileMode.Create))
			{
                // Closing the crypto stream writes the final padded block before the using block
                // disposes the file stream. Without that Close, loadUserInfo could not decrypt the
                // file.
                CryptoStream cs = new CryptoStream(fs, cryption, CryptoStreamMode.Write);
				xs.Serialize(cs, userinfo);
				cs.Close();
			}
			
			cryption.Dispose();
			
			return true;
        }

        /// <summary>
        /// Reads UserInfo.dat from filepath, decrypts it with the same key and IV as saveUserInfo
        /// and deserializes the result into userinfo. Returns false only when the file is missing;
        /// a damaged file or bad XML throws.
        /// </summary>
        public bool loadUserInfo(ref UserInformation userinfo, string filepath)
        {
            if (!File.Exists(filepath + "\\" + "UserInfo.dat"))
            {
                return false;
            }
			
			ICryptoTransform decryption = new RijndaelManaged()
			{
				Key = CRYPTOKEY,
				IV = CRYPTOIV
			}.CreateDecryptor();
			
			XmlSerializer xs = new XmlSerializer(typeof(UserInformation));
			
			string fullpath = filepath + "\\" + "UserInfo.dat";
			
			//属性情報処理
			FileInfo info = new FileInfo(fullpath);
			
			if (File.Exists(fullpath))
			{
				info.Refresh();
				info.Attributes &= ~FileAttributes.ReadOnly;
				info.Attributes &= ~FileAttributes.Hidden;
			}
			
			using (FileStream fs = new FileStream(fullpath, FileMode.Open))
			{
				CryptoStream cs = new CryptoStream(fs, decryption, CryptoStreamMode.Read);
				
				userinfo = (UserInformation)xs.Deserialize(cs);
				
                cs.Close();
			}
			
			decryption.Dispose();
			
            return true;
        }

        /// <summary>
        /// Writes customdata as plain XML to Customize.dat in filepath, replacing any previous
        /// file; errors propagate.
        /// </summary>
        public bool saveCostomizeData(CustomizeData customdata, string filepath)
        {
            XmlSerializer xs = new XmlSerializer(typeof(CustomizeData));

            string fullpath = filepath + "\\" + "Customize.dat";

            //属性情報処理
            FileInfo info = new FileInfo(fullpath);

            if (File.Exists(fullpath))
            {
                info.Refresh();
                info.Attributes &= ~FileAttributes.ReadOnly;
                info.Attributes &= ~FileAttributes.Hidden;
            }

            using (FileStream fs = new FileStream(fullpath, FileMode.Create))
            {
                xs.Serialize(fs, customdata);
            }

            return true;
        }

        /// <summary>
        /// Reads Customize.dat from filepath into customdata. False means the file does not exist
        /// and customdata is untouched; a parse error throws.
        /// </summary>
        public bool loadCustomizeData(ref CustomizeData customdata, string filepath)
        {
            if (!File.Exists(filepath + "\\" + "Customize.dat"))
            {
                return false;
            }

            XmlSerializer xs = new XmlSerializer(typeof(CustomizeData));

            string fullpath = filepath + "\\" + "Customize.dat";

            //属性情報処理
            FileInfo info = new FileInfo(fullpath);

            if (File.Exists(fullpath))
            {
                info.Refresh();
                info.Attributes &= ~FileAttributes.ReadOnly;
                info.Attributes &= ~FileAttributes.Hidden;
            }

            using (FileStream fs = new FileStream(fullpath, FileMode.Open))
            {
                customdata = (CustomizeData)xs.Deserialize(fs);
            }

            return true;
        }

        /// <summary>
        /// Pump管理データの保存
        /// </summary>
        /// <param name="pumpdb"></param>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public bool savePumpActStateData(List<PumpDB> pumpdb, string filepath)
        {
            // Writes the whole pump list as an XML PumpDB array to PumpDB.dat in filepath while
            // holding the shared lock, so a load holding the same lock cannot run during the
            // write. The list is copied to an array before serializing.
            lock (m_rwLockObj)
            {
				PumpDB[] ary = pumpdb.ToArray();

				XmlSerializer xs = new XmlSerializer(typeof(PumpDB[]));
				
				string fullpath = filepath + "\\" + "PumpDB.dat";
				
				//属性情報処理
				FileInfo info = new FileInfo(fullpath);
				
				if (File.Exists(fullpath))
				{
					info.Refresh();
					info.Attributes &= ~FileAttributes.ReadOnly;
					info.Attributes &= ~FileAttributes.Hidden;
				}
				
                // The previous cursor is saved so the give-up path can restore it before showing
                // the message.
                Cursor cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                int cnt = 0;
				while(true) // BGW 対策
                {
                    try
                    {
                        // FileMode.Create truncates and rewrites the file. If opening or writing
                        // throws, for example while the file is in use elsewhere, the loop sleeps
                        // 10 ms and tries again.
                        using (FileStream fs = new FileStream(fullpath, FileMode.Create))
                        {
                            xs.Serialize(fs, ary);
                        }
                        return true;
                    }
                    catch
                    {
                        // 100回試しても書き込めない場合のみ
                        if (cnt >= RETRT_MAX)
                        {
                            // cnt counts the earlier failures, so the message appears on the
                            // failure at cnt equal to RETRT_MAX, after RETRT_MAX + 1 attempts.
                            Cursor.Current = cur;
                            MessageBox.Show("Pump Database Access Error!", "Message");
                            return false;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }
				
                    // Reached only after a caught failure, because success returns from inside the
                    // try.
                    cnt++;
                }
            }
        }
        /// <summary>
        /// Reads PumpDB.dat from filepath under the shared lock and replaces the contents of pumpdb
        /// with the stored entries, creating the list when it is null. Returns false when the file
        /// does not exist or still cannot be read after the retries, which work like the writes in
        /// savePumpActStateData.
        /// </summary>
        public bool loadPumpActStateData(ref List<PumpDB> pumpdb, string filepath)
        {
            lock (m_rwLockObj)
            {
				if (!File.Exists(filepath + "\\" + "PumpDB.dat"))
				{
					return false;
				}
				
				XmlSerializer xs = new XmlSerializer(typeof(PumpDB[]));
				
				string fullpath = filepath + "\\" + "PumpDB.dat";
				
				//属性情報処理
				FileInfo info = new FileInfo(fullpath);
				
				if (File.Exists(fullpath))
				{
					info.Refresh();
					info.Attributes &= ~FileAttributes.ReadOnly;
					info.Attributes &= ~FileAttributes.Hidden;
				}
				
                Cursor cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                int cnt = 0;
				while(true) // BGW 対策
                {
                    try
                    {
				        using (FileStream fs = new FileStream(fullpath, FileMode.Open))
				        {
					        PumpDB[] obj = (PumpDB[])xs.Deserialize(fs);
                            // The list is changed only after the whole array has parsed, so a
                            // failed read leaves the caller's entries intact for the next attempt.
                            if (pumpdb != null)
                            {
                                pumpdb.Clear();
                            }
                            else
                            {
                                pumpdb = new List<PumpDB>();
                            }

                            pumpdb.AddRange(obj);

					        return true;
				        }
                    }
                    catch
                    {
                        // 100回試しても読み込めない場合のみ
                        if (cnt >= RETRT_MAX)
                        {
                            // After the last retry, a message is shown and pumpdb keeps its
                            // earlier contents.
                            Cursor.Current = cur;
                            MessageBox.Show("Pump Database Access Error!", "Message");
                            return false;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }

                    cnt++;
                }
            }
        }

        /// <summary>
        /// PumpLog読み込み
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="logdata"></param>
        /// <returns></returns>
        public bool loadInfusionLog(string filename, List<string>logdata)
        {
            // Appends every line of the text file filename to logdata without clearing it. Returns
            // false when the file is missing or reading throws; lines read before an error stay in
            // logdata. The reader is closed in finally on both paths.
            bool success = true;
            StreamReader sr = null;
            
            if(!File.Exists(filename))
            {
                return false;
            }
            
            try
            {
                // StreamReader detects the encoding from a byte-order mark and otherwise reads
                // UTF-8.
                sr = new StreamReader(filename);
                
                string buff = string.Empty;
                while((buff = sr.ReadLine()) != null)
                {
                    logdata.Add(buff);
                }
            }
            catch(Exception)
            {
                success = false;
            }
            finally
            {
                if(sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }
            return success;
        }

        public bool saveInfusionLog(string filename, string logdata, bool isnew)
        {
            // The result is true when the line was written and false when any step threw.
            bool iserror = true;

            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                //新規に作成
                if (!File.Exists(filename) || isnew)
                {
                    // A missing file, or isnew set to true, starts the file over; otherwise the
                    // line is appended.
                    fs = new FileStream(filename, FileMode.Create);
                }
                //追加保存
                else
                {
                    fs = new FileStream(filename, FileMode.Append);
                }

                // The writer uses its default UTF-8 encoding without a byte-order mark.
                sw = new StreamWriter(fs);

                sw.WriteLine(logdata);
            }
            catch (Exception)
            {
                iserror = false;
            }
            finally
            {
                // Closing the writer flushes its buffer and also closes fs; the fs calls after it
                // cover the case where the writer was never created.
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            return iserror;
        }

        /// <summary>
        /// Writes groupinfo as plain XML to the group profile folder under the base directory,
        /// named filename plus UserDef.GroupProfileExtension, creating the folder when needed and
        /// replacing any existing file; errors propagate. getGroupInfoList later finds the file by
        /// its extension.
        /// </summary>
        public bool saveGroupInfoData(GroupInformation groupinfo, string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(GroupInformation));
            
            if (!Directory.Exists(m_BaseDirectory + @"\" + UserDef.GroupProfileSubDirectory))
            {
                Directory.CreateDirectory(m_BaseDirectory + @"\" + UserDef.GroupProfileSubDirectory);
            }
            string fullpath = m_BaseDirectory + @"\" + UserDef.GroupProfileSubDirectory + @"\" + filename + UserDef.GroupProfileExtension;

            
            //属性情報処理
			FileInfo info = new FileInfo(fullpath);

            if (File.Exists(fullpath))
            {
				info.Refresh();
				info.Attributes &= ~FileAttributes.ReadOnly;
				info.Attributes &= ~FileAttributes.Hidden;
			}
			
			using (FileStream fs = new FileStream(fullpath, FileMode.Create))
			{
				xs.Serialize(fs, groupinfo);
			}
			
			return true;
            
        }

        /// <summary>
        /// Checks for the group profile named filename in the profile folder under the base
        /// directory and deserializes it into groupinfo. Returns false when that file does not
        /// exist; a parse error throws.
        /// </summary>
        public bool loadGroupInfoData(ref GroupInformation groupinfo, string filename)
        {
            if (!File.Exists(m_BaseDirectory + @"\" + UserDef.GroupProfileSubDirectory + @"\" + filename + UserDef.GroupProfileExtension))
            {
                return false;
            }

            XmlSerializer xs = new XmlSerializer(typeof(GroupInformation));
            string fullpath = m_BaseDirectory + @"\" + UserDef.GroupProfileSubDirectory + @"\" + filename + UserDef.GroupProfileExtension;
            

            //属性情報処理
            FileInfo info = new FileInfo(fullpath);

            if (File.Exists(fullpath))
            {
                info.Refresh();
                info.Attributes &= ~FileAttributes.ReadOnly;
                info.Attributes &= ~FileAttributes.Hidden;
            }

            using (FileStream fs = new FileStream(fullpath, FileMode.Open))
            {
                groupinfo = (GroupInformation)xs.Deserialize(fs);
            }

            return true;
        }

        /// <summary>
        /// Writes a CSV study report for studyhist into stream from its start. It opens with a
        /// basic information block, then writes each group's settings followed by one column per
        /// animal of that group for animal data, schedule, infusion log, refill log and time
        /// stamps. Returns false only for a null stream or history. Unparsable PumpStartTime
        /// values, a zero Concentration or AnimalWeight in the rate formulas, and other errors
        /// throw to the caller.
        /// </summary>
        public bool createCSVData(Stream stream, StudyHistory studyhist, string instisution, string department)
        {
            if (stream == null)
            {
                return false;
            }
            if (studyhist == null)
            {
                return false;
            }

            // Setting Position needs a seekable stream; at position 0 the writer also emits the
            // UTF-8 byte-order mark before the first line.
            stream.Position = 0;

            // Flags passed by ref to Calc.calcLog2PumpHistory for each decoded log entry;
            // kvocurrent decides whether the entry is shown.
            bool pre, current, kvopre, kvocurrent;

            //Streamを閉じられないように注意
            StreamWriter sw = new StreamWriter(stream, Encoding.UTF8);

            // Decode buffers reused for every animal and row of the log section; buffPre holds the
            // entry before the current one for counting skipped entries.
            PumpHistory buffPre = new PumpHistory();
            PumpHistory buffCurrent = new PumpHistory();

            // The header time is the moment of export, not the study date.
            sw.WriteLine("torbeNia Mouse Study Report, " + DateTime.Now.ToString(UserDef.DateTimeFormat));
            sw.WriteLine(string.Empty);

            sw.WriteLine("<<Basic Information>>");
            sw.WriteLine("Institution Name, " + instisution);
            sw.WriteLine("Department Name, " + department);
            sw.WriteLine("Study Name, " + studyhist.StudyInfo.StudyName);
            sw.WriteLine("Study ID, " + studyhist.StudyInfo.StudyID);
            sw.WriteLine("Study Date, " + studyhist.StudyInfo.StudyDate);
            sw.WriteLine("User Name, " + studyhist.StudyInfo.UserName);
            // These counts cover the whole study; the blocks that follow repeat for each group.
            sw.WriteLine("Number of Groups, " + studyhist.GroupInfos.Count.ToString());
            sw.WriteLine("Total Number of Animals, " + studyhist.AnimalInfos.Count.ToString());
            sw.WriteLine("Remark, " + studyhist.StudyInfo.Remark);
            sw.WriteLine(string.Empty);

            //全グループループ
            for (int i = 0; i < studyhist.GroupInfos.Count; i++)
            {
                // UseSteps is capped at 15 to fit the 15-entry stepnumber array below, and the cap
                // is written back into studyhist itself.
                if (studyhist.GroupInfos[i].IProtocol.UseSteps > 15)
                {
                    studyhist.GroupInfos[i].IProtocol.UseSteps = 15;
                }

                sw.WriteLine(string.Empty);

                sw.WriteLine("<<Group Information>>");
                sw.WriteLine("Group ID, " + studyhist.GroupInfos[i].GroupID);
                sw.WriteLine("Compound ID / Name, " + studyhist.GroupInfos[i].ComposedID);
                sw.Write("Concentration");
                // An unknown unit leaves the label without a bracketed unit.
                switch (studyhist.GroupInfos[i].CUnit)
                {
                    case ConcentrationUnitType.g_ml:
                        sw.Write("[g/ml]");
                        break;
                    case ConcentrationUnitType.mg_ml:
                        sw.Write("[mg/ml]");
                        break;
                    case ConcentrationUnitType.ug_ml:
                        sw.Write("[ug/ml]");
                        break;
                    default:
                        break;
                }
                sw.WriteLine(", " + studyhist.GroupInfos[i].Concentration);
                sw.WriteLine("Weight Range[g], " + studyhist.GroupInfos[i].WeightRangeLower + "-" + studyhist.GroupInfos[i].WeightRangeUpper);
                sw.WriteLine("KVO, " + studyhist.GroupInfos[i].UseKVO.ToString());
                sw.Write("Activation, ");
                if (studyhist.GroupInfos[i].UseActivation)
                {
                    // An ActivationStartTime of 0 prints Default; any other value is written with
                    // a leading minus and the unit TimeUnitList[1], so 3 prints as -3 followed by
                    // that unit.
                    if (studyhist.GroupInfos[i].ActivationStartTime == 0)
                    {
                        sw.WriteLine("Default");
                    }
                    else
                    {
                        sw.WriteLine("-" + studyhist.GroupInfos[i].ActivationStartTime.ToString() + UserDef.TimeUnitList[1]);
                    }
                }
                else
                {
                    // Prints False here, since activation is off.
                    sw.WriteLine(studyhist.GroupInfos[i].UseActivation.ToString());
                }
                sw.Write("Communication availability (Interval), ");
                // Selector values 1 to 7 map to the listed intervals; 0 and every other value fall
                // through to every minute.
                switch (studyhist.GroupInfos[i].WakeupIntervalSelect)
                {
                    case 1:
                        sw.WriteLine("none");
                        break;
                    case 2:
                        sw.WriteLine("every 1 hours");
                        break;
                    case 3:
                        sw.WriteLine("every 2 hours");
                        break;
                    case 4:
                        sw.WriteLine("every 4 hours");
                        break;
                    case 5:
                        sw.WriteLine("every 6 hours");
                        break;
                    case 6:
                        sw.WriteLine("every 12 hours");
                        break;
                    case 7:
                        sw.WriteLine("every 24 hours");
                        break;
                    default:
                        sw.WriteLine("every minute");
                        break;
                }
                sw.WriteLine(string.Empty);

                //Animalについて
                sw.WriteLine("<Animal Information>");
                //Animal ID
                sw.Write("Animal ID");
                // Every animal row filters AnimalInfos by the group's GroupID in the same order,
                // so the nth cell of each row belongs to the same animal. A group without animals
                // gets rows that hold only their labels.
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].AnimalID.ToString());
                    }
                }

                sw.WriteLine(string.Empty);
                //Group ID
                sw.Write("Group ID");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].GroupID.ToString());
                    }
                }

                sw.WriteLine(string.Empty);
                //Weight
                sw.Write("Weight[g]");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].AnimalWeight.ToString());
                    }
                }

                sw.WriteLine(string.Empty);
                //Sex
                sw.Write("Sex");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].Sex.ToString());
                    }
                }

                sw.WriteLine(string.Empty);
                //Age
                if (studyhist.AnimalInfos.Count > 1)
                {
                    // The unit in the Age label comes from the first animal of the whole study
                    // when the study has more than one animal, and is day otherwise.
                    sw.Write("Age[" + studyhist.AnimalInfos[0].AgeUnit.ToString() + "(s)]");
                }
                else
                {
                    sw.Write("Age[" + AnimalAgeUnitType.day.ToString() + "(s)]");
                }

                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        // A negative AnimalAge is written as an empty cell.
                        if (studyhist.AnimalInfos[ii].AnimalAge >= 0)
                        {
                            sw.Write(", " + studyhist.AnimalInfos[ii].AnimalAge.ToString());
                        }
                        else
                        {
                            sw.Write(", ");
                        }
                    }
                }

                sw.WriteLine(string.Empty);
                //Species
                sw.Write("Species");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].AnimalSpecies.ToString());
                    }
                }

                sw.WriteLine(string.Empty);
                //Strain
                sw.Write("Strain");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].AnimalStrain.ToString());
                    }
                }

                sw.WriteLine(string.Empty);
                //Administration Route
                sw.Write("Administration Route");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].AdministrationRoute.ToString());
                    }
                }
                sw.WriteLine(string.Empty);

                //PumpID
                sw.Write("PumpID");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (studyhist.AnimalInfos[ii].PumpID != null)
                        {
                            // The first character is narrowed to a byte and keeps only its low six
                            // bits: a digit such as 5 (0x35) is unchanged, while A (0x41) becomes
                            // 0x01. The rest of the ID is written as is, and a null PumpID gives
                            // an empty cell.
                            char[] val = studyhist.AnimalInfos[ii].PumpID.ToCharArray();
                            val[0] = (char)((byte)(val[0]) & 0x3F);
                            sw.Write(", " + new string(val));
                        }
                        else
                        {
                            sw.Write(", " + studyhist.AnimalInfos[ii].PumpID);
                        }
                    }
                }
                sw.WriteLine(string.Empty);

                //PumpCalibrationfactor
                sw.Write("Cal. value");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        sw.Write(", " + studyhist.AnimalInfos[ii].PumpCalibrationFactor.ToString());
                    }
                }
                sw.WriteLine(string.Empty);

                //StartTime
                sw.Write("Pump Start Date/Time");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        // DateTime.Parse uses the current culture, so PumpStartTime must be in a
                        // form that culture accepts, or the whole export throws.
                        sw.Write(", " + DateTime.Parse(studyhist.AnimalInfos[ii].PumpStartTime).ToString(UserDef.DateTimeFormat));
                    }
                }
                sw.WriteLine(string.Empty);

                //EndTime
                sw.Write("End Date/Time");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        // The end time is the start plus the minutes from the first step's
                        // StartTime to the last used step's EndTime. With StartTime[0] at 0, the
                        // last EndTime at 1440 and a 10:00 start, the cell shows 10:00 on the next
                        // day.
                        sw.Write(", " + (DateTime.Parse(studyhist.AnimalInfos[ii].PumpStartTime) + TimeSpan.FromMinutes(studyhist.GroupInfos[i].IProtocol.EndTime[studyhist.GroupInfos[i].IProtocol.UseSteps - 1] - studyhist.GroupInfos[i].IProtocol.StartTime[0])).ToString(UserDef.DateTimeFormat));
                    }
                }
                sw.WriteLine(string.Empty);
                sw.WriteLine(string.Empty);

                sw.WriteLine("<Infusion Schedule>");

                //ステップ番号を計算
                int[] stepnumber = new int[15];

                // Builds a display count for each step from the group's RepeatTimes. 0 is an
                // ordinary step, 255 closes a repeat block, and any other value opens a block with
                // that count; steps inside a block show the block's count and the others show 1.
                // For RepeatTimes 0, 3, 0, 255, 0 the counts are 1, 3, 3, 3, 1.
                int num = 1;
                bool InRepeat = false;
                for (int j = 0; j < studyhist.GroupInfos[i].IProtocol.UseSteps; j++)
                {
                    if (studyhist.GroupInfos[i].IProtocol.RepeatTimes[j] == 0)
                    {
                        if (!InRepeat)
                        {
                            num = 1;
                            stepnumber[j] = num;
                        }
                        else
                        {
                            stepnumber[j] = num;
                        }
                    }
                    else if (studyhist.GroupInfos[i].IProtocol.RepeatTimes[j] == 255)
                    {
                        stepnumber[j] = num;
                        InRepeat = false;
                    }
                    else
                    {
                        num = (int)(studyhist.GroupInfos[i].IProtocol.RepeatTimes[j]);
                        stepnumber[j] = num;
                        InRepeat = true;
                    }
                }

                // Each used step writes four rows: program number with repeat count, flow rate,
                // duration and dose.
                for (int j = 0; j < studyhist.GroupInfos[i].IProtocol.UseSteps; j++)
                {
                    sw.Write("Program No./ Number of Repetitions (n)");
                    for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                    {
                        if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                        {
                            // Program numbers are 1-based. The count in brackets comes from the
                            // group protocol, while the Start and End markers come from each
                            // animal's own RepeatTimes.
                            sw.Write(", " + (j + 1).ToString());
                            switch (studyhist.AnimalInfos[ii].m_InfusionProtocol.RepeatTimes[j])
                            {
                                case 255:
                                    sw.Write(" (" + stepnumber[j].ToString() + ") : End");
                                    break;
                                case 0:
                                    sw.Write(" (" + stepnumber[j].ToString() + ")");
                                    break;
                                default:
                                    sw.Write(" (" + stepnumber[j].ToString() + ") : Start");
                                    break;
                            }
                        }
                    }
                    sw.WriteLine(string.Empty);

                    string stepstr = string.Empty;
                    // With KVO, the first three steps take their titles from StepTitleList and
                    // later steps are numbered from j + 1 - KVOShift. Without KVO the steps are
                    // Step1, Step2 and so on.
                    if (studyhist.GroupInfos[i].UseKVO)
                    {
                        if (j == 0 || j == 1 || j == 2)
                        {
                            if (j == 0)
                            {
                                stepstr = UserDef.StepTitleList[0];
                            }
                            else if (j == 1)
                            {
                                stepstr = UserDef.StepTitleList[1];
                            }
                            else if (j == 2)
                            {
                                stepstr = UserDef.StepTitleList[2];
                            }
                        }
                        else
                        {
                            stepstr = "Step" + (j + 1 - UserDef.KVOShift).ToString();
                        }
                    }
                    else
                    {
                        stepstr = "Step" + (j + 1).ToString();
                    }

                    sw.Write(stepstr + " : Flow Rate[ul/hr]");
                    for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                    {
                        if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                        {
                            decimal buffer = 0;
                            // Converts each animal's step amount to microlitres per hour from its
                            // own InfUnit, using AnimalWeight and the group Concentration. For
                            // example, mg_kg_hr with amount 10, weight 25 and Concentration 5
                            // gives 10 × 25 / (5 × 1000) = 0.05. Per-day units divide by a further
                            // 24, ug units by a further 1000, and an unknown unit writes 0.
                            switch (studyhist.AnimalInfos[ii].m_InfusionProtocol.InfUnit)
                            {
                                case InfusionUnitType.ul_hr:
                                    buffer = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j];
                                    break;
                                case InfusionUnitType.mg_kg_hr:
                                    buffer = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * studyhist.AnimalInfos[ii].AnimalWeight / (studyhist.GroupInfos[i].Concentration * 1000);
                                    break;
                                case InfusionUnitType.ug_kg_hr:
                                    buffer = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * studyhist.AnimalInfos[ii].AnimalWeight / (studyhist.GroupInfos[i].Concentration * 1000 * 1000);
                                    break;
                                case InfusionUnitType.mg_kg_day:
                                    buffer = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * studyhist.AnimalInfos[ii].AnimalWeight / (studyhist.GroupInfos[i].Concentration * 1000 * 24);
                                    break;
                                case InfusionUnitType.ug_kg_day:
                                    buffer = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * studyhist.AnimalInfos[ii].AnimalWeight / (studyhist.GroupInfos[i].Concentration * 1000 * 1000 * 24);
                                    break;
                                default:
                                    break;
                            }

                            sw.Write(", " + buffer);
                        }
                    }

                    sw.WriteLine(string.Empty);

                    //ここから下の単位は時間基準なので、Dutationに単位をつける
                    sw.Write("      : Duration");
                    // With KVO, the first KVOShift steps use fixed units: the last of them
                    // TimeUnitList[0] and the earlier ones TimeUnitList[1]. Later steps, and every
                    // step without KVO, use the group's TUnit, and an unknown TUnit adds no unit.
                    if (studyhist.GroupInfos[i].UseKVO && j < UserDef.KVOShift)
                    {
                        if (j == UserDef.KVOShift - 1)
                        {
                            sw.Write(UserDef.TimeUnitList[0]);
                        }
                        else
                        {
                            sw.Write(UserDef.TimeUnitList[1]);
                        }
                    }
                    else
                    {
                        switch (studyhist.GroupInfos[i].IProtocol.TUnit)
                        {
                            case TimeUnitType.min:
                                sw.Write(UserDef.TimeUnitList[0]);
                                break;
                            case TimeUnitType.hr:
                                sw.Write(UserDef.TimeUnitList[1]);
                                break;
                            case TimeUnitType.day:
                                sw.Write(UserDef.TimeUnitList[2]);
                                break;
                            case TimeUnitType.week:
                                sw.Write(UserDef.TimeUnitList[3]);
                                break;
                            default:
                                break;
                        }
                    }

                    for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                    {
                        if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                        {
                            sw.Write(", " + studyhist.AnimalInfos[ii].m_InfusionProtocol.Duration[j].ToString());
                        }
                    }

                    sw.WriteLine(string.Empty);

                    sw.Write("      : Doses[ug/kg/hr]");
                    for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                    {
                        if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                        {
                            decimal ans = 0;
                            decimal coef = 0;

                            // KVO steps have no dose and show UserDef.NoMessage instead.
                            if (studyhist.GroupInfos[i].UseKVO && j < UserDef.KVOShift)
                            {
                                sw.Write(", " + UserDef.NoMessage);
                            }
                            else
                            {
                                // Normalises the step amount to ug/kg/hr. For ul_hr the
                                // concentration is first turned into ug/ml and the product divided
                                // by weight, so 50 at 5 mg/ml with weight 25 gives 50 × 5000 / 25
                                // = 10000. mg units multiply by 1000 and per-day units by 24, an
                                // unknown unit gives 0, and every result is written with two
                                // decimals.
                                switch (studyhist.AnimalInfos[ii].m_InfusionProtocol.InfUnit)
                                {
                                    case InfusionUnitType.ul_hr:
                                        //ul/hr --> ug/kg/hrの場合は、濃度も計算に含める必要あり
                                        switch (studyhist.GroupInfos[i].CUnit)
                                        {
                                            case ConcentrationUnitType.ug_ml:
                                                coef = studyhist.GroupInfos[i].Concentration;
                                                break;
                                            case ConcentrationUnitType.mg_ml:
                                                coef = studyhist.GroupInfos[i].Concentration * 1000;
                                                break;
                                            case ConcentrationUnitType.g_ml:
                                                coef = studyhist.GroupInfos[i].Concentration * 1000 * 1000;
                                                break;
                                            default:
                                                break;
                                        }
                                        ans = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * coef / studyhist.AnimalInfos[ii].AnimalWeight;
                                        break;
                                    case InfusionUnitType.mg_kg_hr:
                                        ans = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * 1000;
                                        break;
                                    case InfusionUnitType.ug_kg_hr:
                                        ans = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * 1;
                                        break;
                                    case InfusionUnitType.mg_kg_day:
                                        ans = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * 1000 * 24;
                                        break;
                                    case InfusionUnitType.ug_kg_day:
                                        ans = studyhist.AnimalInfos[ii].m_InfusionProtocol.InfusionAmount[j] * 1 * 24;
                                        break;
                                    default:
                                        break;
                                }

                                sw.Write(", " + ans.ToString("F2"));
                            }
                        }
                    }

                    sw.WriteLine(string.Empty);
                }

                sw.WriteLine(string.Empty);
                sw.WriteLine(string.Empty);

                sw.WriteLine("<Infusion Log>");
                sw.Write("TimeStamp : PumpLogData");
                //Logは時系列順になっている
                uint loopmax = 0;
                // The log rows run to the longest InfusionHistory in the group; animals with fewer
                // entries get empty cells in the remaining rows.
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (loopmax < (uint)(studyhist.AnimalInfos[ii].InfusionHistory.Count))
                        {
                            loopmax = (uint)(studyhist.AnimalInfos[ii].InfusionHistory.Count);
                        }
                    }
                }
                for (int j = 0; j < loopmax; j++)
                {
                    sw.Write(string.Empty);
                    for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                    {
                        if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                        {
                            if (j < studyhist.AnimalInfos[ii].InfusionHistory.Count)
                            {
                                kvocurrent = false;
                                // Each entry is decoded with the KVO flag reset and the DV flag
                                // taken from the animal's setting. For rows after the first, the
                                // previous entry is decoded again into buffPre so that the two
                                // indexes can be compared.
                                current = studyhist.AnimalInfos[ii].InfusionDVSetting.EnableDVSetting;
                                Calc.calcLog2PumpHistory(ref buffCurrent, studyhist.AnimalInfos[ii].InfusionHistory[j], studyhist.AnimalInfos[ii].PumpCalibrationFactor, ref kvocurrent, ref current);
                                if (j > 0)
                                {
                                    kvopre = false;
                                    pre = studyhist.AnimalInfos[ii].InfusionDVSetting.EnableDVSetting;
                                    //kvo用の補正を行った時刻を引き継ぐ
                                    Calc.calcLog2PumpHistory(ref buffPre, studyhist.AnimalInfos[ii].InfusionHistory[j - 1], studyhist.AnimalInfos[ii].PumpCalibrationFactor, ref kvopre, ref pre);
                                }

                                // Entries decoded as KVO give an empty cell rather than a log
                                // line.
                                if (!kvocurrent)
                                //LogDisplayへのログ出力についてはUsedKVO = falseのログだけを出力する
                                {
                                    // Only the low seven bits of Idx are compared, so the index
                                    // wraps from 127 to 0. A step of 1, or -127 at the wrap, is
                                    // shown plainly; a larger gap reports the missing count, so 10
                                    // after 7 gives 2 skipped and 2 after 125 gives 128 + 2 - 125
                                    // - 1 = 4 skipped. An unchanged index reaches the last branch
                                    // and reports 127. On the first row an index of 0 is always
                                    // plain, because && binds tighter than ||.
                                    byte inddexval = (byte)(buffCurrent.Idx & 0x7F);
                                    byte inddexpreval = (byte)(buffPre.Idx & 0x7F);

                                    if (j == 0 && inddexval == 0 || inddexval - inddexpreval == 1 || inddexval - inddexpreval == -127)
                                    //１個ずれのケースであれば通常扱い(-127はロールオーバを示す)
                                    {
                                        sw.Write(string.Format(", {0} : {1}", buffCurrent.TimeStamp, buffCurrent.LogMessage));
                                    }
                                    else if (inddexval - inddexpreval > 0)
                                    {
                                        sw.Write(string.Format(", {0} : {1} *{2} log(s) skipped", buffCurrent.TimeStamp, buffCurrent.LogMessage, inddexval - inddexpreval - 1));
                                    }
                                    else
                                    //inddexval - inddexpre < 0
                                    {
                                        sw.Write(string.Format(", {0} : {1} *{2} log(s) skipped", buffCurrent.TimeStamp, buffCurrent.LogMessage, 128 + inddexval - inddexpreval - 1));
                                    }

                                }
                                else
                                {
                                    sw.Write(", ");
                                }
                            }
                            else
                            {
                                sw.Write(", ");
                            }
                        }
                    }

                    sw.WriteLine(string.Empty);
                }

                sw.WriteLine(string.Empty);
                sw.Write("Reason of Stop");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (studyhist.AnimalInfos[ii].AdministrationReasonOfStop != null)
                        {
                            // The stored reason Finished is shown as Complete; other reasons are
                            // copied, and null leaves the cell empty.
                            if (studyhist.AnimalInfos[ii].AdministrationReasonOfStop == "Finished")
                            {
                                sw.Write(", Complete");
                            }
                            else
                            {
                                sw.Write(", " + studyhist.AnimalInfos[ii].AdministrationReasonOfStop);
                            }
                        }
                        else
                        {
                            sw.Write(", ");
                        }
                    }
                }

                sw.WriteLine(string.Empty);
                sw.Write("Total Time");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        // Animals still running show the time elapsed from PumpStartTime to now.
                        // Custom TimeSpan formats drop the sign, so a start in the future gets the
                        // minus added by hand. Finished animals show the protocol's last EndTime
                        // in minutes, so 1440 prints as 01.00:00; anything else is left blank.
                        if (studyhist.AnimalInfos[ii].PumpStartTime != string.Empty)
                        {
                            if (studyhist.AnimalInfos[ii].IsStudy)
                            {
                                DateTime nows = DateTime.Now;
                                DateTime starts = DateTime.Parse(studyhist.AnimalInfos[ii].PumpStartTime);
                                TimeSpan tt = nows - starts;
                                if (nows < starts)
                                {
                                    sw.Write(", -" + tt.ToString(@"dd\.hh\:mm"));
                                }
                                else
                                {
                                    sw.Write(", " + tt.ToString(@"dd\.hh\:mm"));
                                }
                            }
                            else if (studyhist.AnimalInfos[ii].AdministrationReasonOfStop == "Finished")
                            {
                                TimeSpan tt = TimeSpan.FromMinutes(studyhist.GroupInfos[i].IProtocol.EndTime[studyhist.GroupInfos[i].IProtocol.UseSteps - 1]);
                                sw.Write(", " + tt.ToString(@"dd\.hh\:mm"));
                            }
                            else
                            {
                                sw.Write(", ");
                            }
                        }
                        else
                        {
                            sw.Write(", ");
                        }
                    }
                }

                sw.WriteLine(string.Empty);
                sw.WriteLine(string.Empty);

                sw.WriteLine("<Infusion Refil Log>");
                sw.Write("TimeStamp : RefillVol[ul] : NewWeight[g] : NewConcentration : Remark");
                //Logは時系列順になっている
                loopmax = 0;
                // Refill rows are laid out like the log rows, sized by the longest InfusionRemarks
                // list in the group.
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (loopmax < (uint)(studyhist.AnimalInfos[ii].InfusionRemarks.Count))
                        {
                            loopmax = (uint)(studyhist.AnimalInfos[ii].InfusionRemarks.Count);
                        }
                    }
                }
                for (int j = 0; j < loopmax; j++)
                {
                    sw.Write(string.Empty);
                    for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                    {
                        if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                        {
                            if (j < studyhist.AnimalInfos[ii].InfusionRemarks.Count)
                            {
                                // An empty Remark still leaves the trailing separator, so every
                                // filled cell has five fields.
                                if (string.IsNullOrEmpty(studyhist.AnimalInfos[ii].InfusionRemarks[j].Remark))
                                {
                                    sw.Write(string.Format(", {0} : {1} : {2} : {3} : ",
                                    studyhist.AnimalInfos[ii].InfusionRemarks[j].DateTime,
                                    studyhist.AnimalInfos[ii].InfusionRemarks[j].RefillVolume,
                                    studyhist.AnimalInfos[ii].InfusionRemarks[j].NewWeight,
                                    studyhist.AnimalInfos[ii].InfusionRemarks[j].NewConcentration));
                                }
                                else
                                {
                                    sw.Write(string.Format(", {0} : {1} : {2} : {3} : {4}",
                                        studyhist.AnimalInfos[ii].InfusionRemarks[j].DateTime,
                                        studyhist.AnimalInfos[ii].InfusionRemarks[j].RefillVolume,
                                        studyhist.AnimalInfos[ii].InfusionRemarks[j].NewWeight,
                                        studyhist.AnimalInfos[ii].InfusionRemarks[j].NewConcentration,
                                        studyhist.AnimalInfos[ii].InfusionRemarks[j].Remark));
                                }
                            }
                            else
                            {
                                sw.Write(", ");
                            }
                        }
                    }

                    sw.WriteLine(string.Empty);
                }

                sw.WriteLine(string.Empty);
                sw.WriteLine(string.Empty);

                sw.WriteLine("<Time Stamps>");
                sw.Write(string.Empty);

                sw.Write("Administration StartAll");
                // The four time stamp rows write StartAllTime, AbortAllTime, IndividualStartTime
                // and IndividualAbortTime as stored strings, and null gives an empty cell.
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (studyhist.AnimalInfos[ii].StartAllTime != null)
                        {
                            sw.Write(", " + studyhist.AnimalInfos[ii].StartAllTime);
                        }
                        else
                        {
                            sw.Write(", ");
                        }
                    }
                }

                sw.WriteLine(string.Empty);
                sw.Write("Administration AbortAll");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (studyhist.AnimalInfos[ii].AbortAllTime != null)
                        {
                            sw.Write(", " + studyhist.AnimalInfos[ii].AbortAllTime);
                        }
                        else
                        {
                            sw.Write(", ");
                        }
                    }
                }

                sw.WriteLine(string.Empty);
                sw.Write("Individual Start");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (studyhist.AnimalInfos[ii].IndividualStartTime != null)
                        {
                            sw.Write(", " + studyhist.AnimalInfos[ii].IndividualStartTime);
                        }
                        else
                        {
                            sw.Write(", ");
                        }
                    }
                }

                sw.WriteLine(string.Empty);
                sw.Write("Individual Abort");
                for (int ii = 0; ii < studyhist.AnimalInfos.Count; ii++)
                {
                    if (studyhist.AnimalInfos[ii].GroupID == studyhist.GroupInfos[i].GroupID)
                    {
                        if (studyhist.AnimalInfos[ii].IndividualAbortTime != null)
                        {
                            sw.Write(", " + studyhist.AnimalInfos[ii].IndividualAbortTime);
                        }
                        else
                        {
                            sw.Write(", ");
                        }
                    }
                }

                sw.WriteLine(string.Empty);
                sw.WriteLine(string.Empty);
                sw.WriteLine(string.Empty);

            }
            sw.WriteLine(string.Empty);

            // The writer is never closed, so this Flush is what pushes its buffered text into the
            // stream; without it the end of the report would not reach the stream.
            sw.Flush();

            return true;

        }
    }
}
