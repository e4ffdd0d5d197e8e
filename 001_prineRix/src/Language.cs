/*
 * Loads every translated interface text file from a fixed subfolder of the given root and keeps
 * each one, deserialized as a MessageList, in a list whose order matches the file names handed
 * back to the caller. The constructor does all loading, so Count and MessageList are fixed once it
 * returns. loadLanguageFile re-reads a single file by its base name, and saveLanguageFile writes
 * one back. All three build paths the same way: folder, backslash, base name, then the shared
 * extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace prineRix
{
    /// <summary>
    /// 表示文字列管理クラス
    /// </summary>
    public class Language:IDisposable
    {
        /// <summary>
        /// Set only in the constructor, from the number of files that were loaded, so it can be
        /// less than the number of files in the folder.
        /// </summary>
        private int m_Count = 0;
        private List<MessageList> m_MessageList;
        public int Count
        {
            get { return m_Count; }
        }
        /// <summary>
        /// Root folder plus the language subfolder; every read and write resolves names against it.
        /// </summary>
        private string m_BaseDir;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rootdir">ディレクトリ</param>
        public Language(string rootdir,ref string[] files)
        {
            m_BaseDir = rootdir +"\\"+ UserDef.LanguageSubDirectory;
            m_MessageList = new List<MessageList>();
            loadMessageLists(ref m_MessageList,ref files);
            m_Count = m_MessageList.Count;
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// リストキープロパティ
        /// </summary>
        public List<MessageList> MessageList
        {
            get { return m_MessageList; }
        }
        /// <summary>
        /// Returns false on a missing folder, no matching files or any read error, but the
        /// constructor ignores the result and simply counts what was added.
        /// </summary>
        private bool loadMessageLists(ref List<MessageList> messagelists,ref string[] files)
        {
            // On this early exit the list stays empty and files keeps whatever the caller passed
            // in, possibly null.
            if (false == Directory.Exists(m_BaseDir))
            {
                return false;
            }
            if (messagelists == null)
            {
                return false;
            }
            messagelists.Clear();
            try
            {
                string[] filenames = Directory.GetFiles(m_BaseDir, "*" + UserDef.LanguageExtension);
                if (filenames.Length == 0)
                {
                    return false;
                }
                XmlSerializer serializer = new XmlSerializer(typeof(MessageList));
                // files and filenames are the same array, so the renaming below is what the caller
                // sees, and index i there lines up with index i in the list.
                files = filenames;
                for (int i = 0; i < filenames.Length; ++i)
                {
                    using (FileStream fs = new FileStream(filenames[i], FileMode.Open, FileAccess.Read))
                    {
                        MessageList msglist = (MessageList)serializer.Deserialize(fs);
                        messagelists.Add(msglist);
                    }
                    // Turns a full path such as "<root>\<subfolder>\English<ext>" into "English",
                    // the form stored in settings and passed to loadLanguageFile.
                    filenames[i] = System.IO.Path.GetFileNameWithoutExtension(filenames[i]);
                }
            }
            catch (Exception)
            {
                // Lists loaded before the failing file stay in place, and files then holds base
                // names up to that point and full paths after it.
                return false;
            }
            return true;
        }
        /// <summary>
        /// messagelist is replaced only after a whole file deserializes; on failure the caller's
        /// object is left untouched.
        /// </summary>
        public bool loadLanguageFile(ref MessageList messagelist,string filename)
        {
            if (false == Directory.Exists(m_BaseDir))
            {
                return false;
            }
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MessageList));
                using (FileStream fs = new FileStream(m_BaseDir+"\\"+filename+UserDef.LanguageExtension, FileMode.Open))
                {
                    messagelist = (MessageList)serializer.Deserialize(fs);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 辞書をファイルに保存する
        /// </summary>
        /// <param name="messagetable">辞書</param>
        /// <param name="filename">ファイル名</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool saveLanguageFile(MessageList messagetable, string filename)
        {
            if (false == Directory.Exists(m_BaseDir))
            {
                Directory.CreateDirectory(m_BaseDir);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(MessageList));
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream fs = new FileStream(m_BaseDir+"\\"+filename+UserDef.LanguageExtension, FileMode.Create))
            {
                serializer.Serialize(fs, messagetable);
            }
            // No catch here, so write errors reach the caller as exceptions rather than a false
            // result.
            return true;
        }
    }
}
