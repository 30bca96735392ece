using InfluxData.Net.Common.Enums;
using InfluxData.Net.InfluxDb;
using InfluxData.Net.InfluxDb.Models;
using InfluxData.Net.InfluxDb.Models.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Common
{
    /// <summary>
    /// Extension helpers over InfluxDbClient, with each operation in both an async form and a
    /// blocking form that waits on the same async call.
    /// </summary>
    public static class InfluxHelper
    {
        /// <summary>
        /// new Client
        /// </summary>
        /// <param name="endpointUri">"http://ip:8086/"</param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="influxVersion"></param>
        /// <returns></returns>
        public static InfluxDbClient
            NewClient(string endpointUri, string username, string password, InfluxDbVersion influxVersion = InfluxDbVersion.v_0_9_5)
        {
            // The version defaults to v_0_9_5 when the caller passes none, so a newer server needs
            // the version given explicitly.
            return new InfluxDbClient(endpointUri, username, password, influxVersion);
        }

        #region Async

        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName">数据库</param>
        /// <param name="measurement">数据表</param>
        /// <param name="fields">所有列</param>
        /// <param name="tags">只可以为string,float,int,bool,索引列</param>
        /// <param name="timestamp">开始时间</param>
        /// <returns></returns>
        public static Task WriteDataAsync(this InfluxDbClient influxDb, string dbName, string measurement,
            Dictionary<string, object> fields, Dictionary<string, object> tags, DateTime? timestamp = null)
        {
            // With no timestamp the point is stamped with DateTime.UtcNow at the moment of the
            // call, not when the write reaches the server.
            var point = new Point
            {
                Name = measurement,
                Fields = fields,
                Tags = tags,
                Timestamp = timestamp ?? DateTime.UtcNow,
            };
            // Precision "ms" sends the timestamp in milliseconds, so two points with the same
            // measurement and tags in the same millisecond share a time.
            return influxDb.Client.WriteAsync(point, dbName, precision: "ms");
        }

        /// <summary>
        /// TABLE 单表查询
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public static Task<IEnumerable<Serie>> QueryDataAsync(this InfluxDbClient influxDb, string dbName, string query)
        {
            // The query string goes through unchanged, so any values built into it by the caller
            // must already be escaped.
            return influxDb.Client.QueryAsync(query, dbName);
        }

        /// <summary>
        /// 批量查询
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName"></param>
        /// <param name="queries"></param>
        /// <returns></returns>
        public static Task<IEnumerable<Serie>[]> ExecuteBatchQueryAsync(this InfluxDbClient influxDb, string dbName, IEnumerable<string> queries)
        {
            // Select is lazy, so no query starts until WhenAll enumerates the sequence, and then
            // all queries run at once rather than one after another.
            var h = queries.Select(query => influxDb.Client.QueryAsync(query, dbName));
            // The result array keeps the order of the input queries, and a single failing query
            // faults the whole returned task.
            return Task.WhenAll(h);
        }

        /// <summary>
        /// 删除数据库 Drop Database "DatabaseName"
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public static Task DeleteDatabaseAsync(this InfluxDbClient influxDb, string dbName)
        {
            return influxDb.Database.DropDatabaseAsync(dbName);
        }

        #endregion Async

        #region Sync

        /// <summary>
        /// 创建database
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName"></param>
        public static void CreateDatabase(this InfluxDbClient influxDb, string dbName)
        {
            // Reading Result blocks the calling thread, and the database is created only when no
            // existing name matches, so calling this twice is harmless.
            if (influxDb.Database.GetDatabasesAsync().Result.All(db => db.Name != dbName))
            {
                // Between the list and the create another client may create the same name, and
                // this step does not guard against that.
                influxDb.Database.CreateDatabaseAsync(dbName).Wait();
            }
        }

        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName">数据库</param>
        /// <param name="measurement">数据表</param>
        /// <param name="fields">所有列</param>
        /// <param name="tags">只可以为string,float,int,bool,索引列</param>
        /// <param name="timestamp">开始时间</param>
        public static void WriteData(this InfluxDbClient influxDb, string dbName, string measurement,
            Dictionary<string, object> fields, Dictionary<string, object> tags, DateTime? timestamp = null)
        {
            var point = new Point
            {
                Name = measurement,
                Fields = fields,
                Tags = tags,
                Timestamp = timestamp ?? DateTime.UtcNow
            };
            // Wait wraps any write failure in an AggregateException instead of the original
            // exception type.
            influxDb.Client.WriteAsync(point, dbName, precision: "ms").Wait();
            
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName">数据库</param>
        /// <param name="query">查询语句</param>
        /// <returns></returns>
        public static IEnumerable<Serie> QueryData(this InfluxDbClient influxDb, string dbName, string query)
        {
            return influxDb.Client.QueryAsync(query, dbName).Result;
        }

        /// <summary>
        /// 批量查询
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName"></param>
        /// <param name="queries"></param>
        /// <returns></returns>
        public static IEnumerable<IEnumerable<Serie>> ExecuteBatchQuery(this InfluxDbClient influxDb, string dbName, IEnumerable<string> queries)
        {
            // The sequence is lazy: each query runs, blocking, only when its element is
            // enumerated, and enumerating again runs the queries again.
            return queries.Select(query => influxDb.Client.QueryAsync(query, dbName).Result);
        }

        /// <summary>
        /// 删除数据库 Drop Database "DatabaseName"
        /// </summary>
        /// <param name="influxDb"></param>
        /// <param name="dbName"></param>
        public static void DeleteDatabase(this InfluxDbClient influxDb, string dbName)
        {
            influxDb.Database.DropDatabaseAsync(dbName).Wait();
        }
        #endregion Sync
    }
}
