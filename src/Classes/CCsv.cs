/*
 * Stores rows of plain record types in CSV files with CsvHelper and reads them back. The nested
 * classes are the record shapes: each has only string properties, and CsvHelper maps a property to
 * the column with the same header name, so a class's property names and order make up its file
 * format. ReadCsv creates a missing file and returns the records it could read, SaveCsv overwrites
 * the file with a header and all records, and both AppendCsv overloads read the whole file, add to
 * the list and rewrite it through SaveCsv; when the read fails they throw and leave the file as it is.
 */
using CsvHelper;
using System;
using System.Collections.Generic;
using System.IO;

namespace Fresh_Lead_Generator.Classes
{
    class CCsv
    {
        #region Class Csv

        /// <summary>
        /// Every property is a string, so values such as Unread are kept as text and any parsing is
        /// left to the code that reads them.
        /// </summary>
        public class CLinkedinInbox
        {
            public String Username { get; set; }
            public String Linkedin { get; set; }
            public String Unread { get; set; }
            public String Image { get; set; }
            public String Message { get; set; }
            public String Account { get; set; }
        }

        /// <summary>
        /// CAccount.LoadMessage reads this shape and shows Subject for the rows whose Social equals
        /// the requested type.
        /// </summary>
        public class Inbox
        {
            public String Subject { get; set; }
            public String Message { get; set; }
            public String Social { get; set; }
        }
        public class SNSAccount
        {
            public String Username { get; set; }
            public String Password { get; set; }
            public String Social { get; set; }
        }

        public class CMessageHistory
        {
            public String Name { get; set; }
            public String Message { get; set; }
            public String Time { get; set; }
            public String Type { get; set; }
            public String Account { get; set; }
        }

        /// <summary>
        /// Port, Auth and Encrypted are text columns too; nothing here checks that Port holds a
        /// number.
        /// </summary>
        public class CSmtp
        {
            public String Email { get; set; }
            public String Password { get; set; }

            public String SMTP { get; set; }

            public String Port { get; set; }
            public String Auth { get; set; }
            public String Encrypted { get; set; }
        }


        /// <summary>
        /// The Socaial spelling is part of the column headers, so changing it would stop existing
        /// files from mapping onto these properties.
        /// </summary>
        public class CSocial
        {
            public String SocaialID { get; set; }
            public String SocaialName { get; set; }
            public String SocaialLocation { get; set; }
            public String SocaialInformation { get; set; }
            public String SocaialMutual { get; set; }
            public String SocaialImage { get; set; }
            public String SocaialUrl { get; set; }
            public String SocaialGroup { get; set; }
            public String SocaialGroupUrl { get; set; }
            public String LinkedinName { get; set; }
            public String LinkedinInformation { get; set; }
            public String LinkedinImage { get; set; }
            public String LinkedinUrl { get; set; }
        }


        /// <summary>
        /// Same columns as CSocial plus SocaialEmail and SocaialWebsite, placed after
        /// SocaialMutual, so files of the two shapes are not interchangeable.
        /// </summary>
        public class CFacebookLinkedin
        {
            public String SocaialID { get; set; }
            public String SocaialName { get; set; }
            public String SocaialLocation { get; set; }
            public String SocaialInformation { get; set; }
            public String SocaialMutual { get; set; }
            public String SocaialEmail { get; set; }
            public String SocaialWebsite { get; set; }
            public String SocaialImage { get; set; }
            public String SocaialUrl { get; set; }
            public String SocaialGroup { get; set; }
            public String SocaialGroupUrl { get; set; }
            public String LinkedinName { get; set; }
            public String LinkedinInformation { get; set; }
            public String LinkedinImage { get; set; }
            public String LinkedinUrl { get; set; }
        }

        public class CLinkedinProfile
        {
            public string Name { get; set; }
            public string Url { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }
            public string Image { get; set; }
            public string Information { get; set; }
            public string Twitter { get; set; }
        }

        public class CLinkedinMyGroupUser
        {
            public String Image { get; set; }
            public String Username { get; set; }
            public String Comment { get; set; }
            public String Information { get; set; }
            public String Email { get; set; }
            public String Linkedin { get; set; }
            public String GroupName { get; set; }
            public String GroupLink { get; set; }
            public String Account { get; set; }
            public String Message { get; set; }
        }

        /// <summary>
        /// Differs from CLinkedinMyGroupUser by an added Twitter column and by having no Message
        /// column.
        /// </summary>
        public class CLinkedinMyGroupTwitterUser
        {
            public String Image { get; set; }
            public String Username { get; set; }
            public String Comment { get; set; }
            public String Information { get; set; }
            public String Email { get; set; }
            public String Twitter { get; set; }
            public String Linkedin { get; set; }
            public String GroupName { get; set; }
            public String GroupLink { get; set; }
            public String Account { get; set; }
        }

        public class CMyGroups
        {
            public String Name { get; set; }
            public String Url { get; set; }
            public String Member { get; set; }
            public String Account { get; set; }
        }

        /// <summary>
        /// Lower-case property names are written as lower-case headers.
        /// </summary>
        public class CInstagramResponse
        {
            public String username { get; set; }
            public String full_name { get; set; }
            public String followers { get; set; }
            public String account { get; set; }
            public String about { get; set; }
        }

        public class CTwitterResponse
        {
            public String username { get; set; }
            public String full_name { get; set; }
            public String followers { get; set; }
            public String location { get; set; }
            public String about { get; set; }
            public String account { get; set; }
        }

        public class CMapGroup
        {
            public String Name { get; set; }
            public String Member { get; set; }
            public String Group { get; set; }
            public String Connection { get; set; }
        }

        public class CLinkedinRecentlyUser
        {
            public String Username { get; set; }
            public String Information { get; set; }
            public String Email { get; set; }
            public String Linkedin { get; set; }
            public String Image { get; set; }
            public String Reply { get; set; }
            public String Account { get; set; }
        }

        public class CLinkedinCleanUser
        {
            public String Username { get; set; }
            public String Information { get; set; }
            public String Email { get; set; }
            public String Linkedin { get; set; }
            public String Image { get; set; }
            public String Account { get; set; }
        }

        /// <summary>
        /// CLinkedinCleanUser without the Account column.
        /// </summary>
        public class CLinkedinCleanUserOld
        {
            public String Username { get; set; }
            public String Information { get; set; }
            public String Email { get; set; }
            public String Linkedin { get; set; }
            public String Image { get; set; }
        }

        public class CYoutubeCommenter
        {
            public String Youtube { get; set; }
            public String TwitterID { get; set; }
            public String ID { get; set; }
            public String Name { get; set; }
            public String Email { get; set; }
            public String Description { get; set; }
            public String Location { get; set; }
            public String Followers { get; set; }
            public String Account { get; set; }
        }

        public class SalesNavigator
        {
            public String Name { get; set; }
            public String Title { get; set; }
            public String Email { get; set; }
            public String Phone { get; set; }
            public String Location { get; set; }
            public String Conn { get; set; }
            public String URL { get; set; }
            public String Invite { get; set; }
            public String GroupName { get; set; }
            public String GroupLink { get; set; }
            public String Username { get; set; }
        }

        public class Question
        {
            public String Target { get; set; }
            public String Keyword { get; set; }
            public String Location { get; set; }
            public String Age { get; set; }
        }

        public class CLinkedinUser
        {
            public String Username { get; set; }
            public String Linkedin { get; set; }
            public String Email { get; set; }
            public String Image { get; set; }
            public String GroupName { get; set; }
            public String GroupLink { get; set; }
            public String Keyword { get; set; }
            public String Influencers { get; set; }
            public String Information { get; set; }
            public String Old { get; set; }
            public String Account { get; set; }
        }

        public class CPremiumUser
        {
            public String Username { get; set; }
            public String Image { get; set; }
            public String Email { get; set; }
            public String Phone { get; set; }
            public String Information { get; set; }
            public String Linkedin { get; set; }
            public String Influencers { get; set; }
            public String Account { get; set; }
        }

        public class CInviteHistory
        {
            public String Name { get; set; }
            public String Url { get; set; }
            public String Time { get; set; }
            public String Account { get; set; }
        }


        /// <summary>
        /// Result of the lookups in CAeroleads; either field may be null when nothing was found, or
        /// empty when an address was rejected.
        /// </summary>
        public class CSearchResult
        {
            public String Email { get; set; }
            public String Phone { get; set; }
        }

        #endregion

        /// <summary>
        /// The error that ended this instance's last ReadCsv early, or null when it read the whole file.
        /// </summary>
        Exception readError;

        /// <summary>
        /// Reads every record of type T from the file at path; a missing file is first created
        /// empty together with its folder, which gives an empty list.
        /// </summary>
        public List<T> ReadCsv<T>(string path)
        {
            List<T> list = new List<T>();
            readError = null;
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // The stream is closed at once so the file is free for File.OpenText below.
                var createFile = new FileStream(path, FileMode.Create);
                createFile.Close();
            }
            try
            {
                using (var streamReader = File.OpenText(path))
                {
                    // The reader runs with CsvHelper's default settings, so the first line is
                    // taken as the header that maps columns to T's properties.
                    var csvReader = new CsvReader(streamReader);
                    // Read moves row by row after the header; an empty file yields no rows, and
                    // the method returns an empty list.
                    while (csvReader.Read())
                    {
                        list.Add(csvReader.GetRecord<T>());
                    }
                    streamReader.Close();
                }
            }
            catch(Exception ex)
            {
                readError = ex;
            }
            // If a row fails to parse, the catch keeps the records read before it, so callers get
            // a shorter list with no error; for example, a bad third row leaves two records.
            // AppendCsv checks readError so that it never saves such a shorter list.
            return list;
        }

        /// <summary>
        /// Adds one record by reading all existing records, appending in memory and rewriting the
        /// file, so each call costs a full read and a full write. A failed read throws an
        /// IOException and the file is not rewritten.
        /// </summary>
        public void AppendCsv<T>(T record, string path)
        {
            List<T> list = new List<T>();
            list.AddRange(ReadCsv<T>(path));
            if (readError != null)
                throw new IOException("Could not read " + path + "; it is left as it was.", readError);
            list.Add(record);
            SaveCsv<T>(list, path);
        }

        /// <summary>
        /// List form of the append: existing records come first, then the given records in their own
        /// order, and an empty list still rewrites the file with its current records. A failed read
        /// throws as in the one-record form.
        /// </summary>
        public void AppendCsv<T>(List<T> records, string path)
        {
            List<T> list = new List<T>();
            list.AddRange(ReadCsv<T>(path));
            if (readError != null)
                throw new IOException("Could not read " + path + "; it is left as it was.", readError);
            list.AddRange(records);
            SaveCsv<T>(list, path);
        }

        public void SaveCsv<T>(List<T> list, string path)
        {
            // StreamWriter truncates an existing file, so the list passed in becomes the whole
            // content.
            using (var streamWriter = new StreamWriter(path))
            using (var csvWriter = new CsvWriter(streamWriter))
            {
                // An empty list leaves a zero-length file with no header, which ReadCsv reads back
                // as an empty list.
                if(list.Count == 0)
                {
                    streamWriter.Write(String.Empty);
                    return;
                }
                // The header row comes from T's properties, so it matches what GetRecord<T>
                // expects on the next read.
                csvWriter.WriteHeader<T>();
                csvWriter.NextRecord();
                foreach (T record in list)
                {
                    csvWriter.WriteRecord<T>(record);
                    // NextRecord ends each row; without it the fields of consecutive records would
                    // run together on one line.
                    csvWriter.NextRecord();
                }
            }
        }
    }
}
