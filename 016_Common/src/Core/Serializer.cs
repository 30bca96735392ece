/*
 * Wraps BinaryFormatter for three jobs: writing an object graph to a file, reading it back with a
 * type check, and deep-copying through a memory stream. Only reading catches errors. Writing and
 * cloning let exceptions, such as those for types not marked [Serializable], reach the caller.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Common
{
    /// <summary>
    /// 对象的二进制保存/读取和深拷贝 ([Serializable] 类: 系统设置 *.config, 备份参数, 待上传列表...)
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// 对象保存为二进制文件 (文件已有则覆盖, 目录不存在则建立)
        /// encoding: 调用者沿用的参数, 二进制格式本身与编码无关
        /// </summary>
        public static void SerializeBinary<T>(T obj, string fileName, Encoding encoding)
        {
            string dir = Path.GetDirectoryName(fileName);
            // GetDirectoryName is empty for a bare file name; the file then goes to the current
            // directory and no directory is created.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 从二进制文件读取对象; 文件不存在或内容不是T时记日志(带调用者名称)并返回default(T)
        /// </summary>
        public static T DeserializeBinary<T>(string fileName, Encoding encoding, string caller)
        {
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    object obj = new BinaryFormatter().Deserialize(fs);
                    // A null result also fails this test and is logged as the wrong type, even
                    // when T is a reference type.
                    if (obj is T)
                    {
                        return (T)obj;
                    }
                    LogFile.LogErr(caller + ": " + fileName + " is not " + typeof(T).FullName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(caller + ": " + fileName + " " + ex.Message);
            }
            return default(T);
        }

        /// <summary>
        /// 深拷贝: 经二进制序列化复制整个对象图
        /// </summary>
        public static T CloneObject<T>(T obj)
        {
            if (obj == null)
            {
                return default(T);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                // Rewinding is needed, otherwise Deserialize would start reading at the end of the
                // written data.
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }
    }
}
