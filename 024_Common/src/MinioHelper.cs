/*
 * Static extension helpers over MinioClient for managing buckets, checking whether objects exist,
 * moving objects by file or stream, issuing presigned URLs and POST policies, copying and
 * deleting. Most object operations first call CheckBucket, which blocks on a synchronous existence
 * query and throws a plain Exception when the bucket is missing, and only then start the library
 * call. Many methods catch an exception and throw a new Exception whose message is the caught
 * exception's ToString, so callers receive the base type and must read the message for detail.
 * Where a method returns the library task without awaiting it, its try block sees only exceptions
 * thrown while the call starts; failures that happen while the task runs reach the caller through
 * the task.
 */
using Minio;
using Minio.DataModel;
using Minio.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Common
{
    public static class MinioHelper
    {
        /// <summary>
        /// Passes an empty string as the constructor's fourth argument, the same value the string
        /// overload of FileExist uses when it builds its own client.
        /// </summary>
        public static MinioClient NewClient(string endPoint, string accessKey, string secretKey)
        {
            return new MinioClient(endPoint, accessKey, secretKey, "");
        }

        /// <summary>
        /// 创建桶
        /// </summary>
        public static Task MakeBucket(this MinioClient minio, string bucketName, string loc = "us-east-1")
        {
            // The bucket-exists Exception is thrown inside this try, so the catch below wraps it
            // again; the final message is the whole ToString of the first exception, not just the
            // formatted resource text.
            try
            {
                if (minio.BucketExists(bucketName))
                {
                    throw new Exception(string.Format(Resource.Resource1.BucketExists, bucketName));
                }
                return minio.MakeBucketAsync(bucketName, loc);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 检查存储桶是否存在
        /// </summary>
        private static void CheckBucket(this MinioClient minio, string bucketName)
        {
            // A blocking precondition shared by most methods here; it makes one round trip per
            // call and throws when the bucket is absent.
            if (!minio.BucketExists(bucketName))
            {
                throw new Exception(string.Format(Resource.Resource1.BucketNotExists, bucketName));
            }
        }

        /// <summary>
        /// 列出bucket
        /// </summary>
        public static ListAllMyBucketsResult ListBuckets(this MinioClient minio)
        {
            // Wait blocks the calling thread; a failed listing surfaces as an AggregateException,
            // not the library's own exception type.
            var task = minio.ListBucketsAsync();
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 桶是否存在
        /// </summary>
        /// <param name="bucketName"></param>
        /// <returns></returns>
        public static bool BucketExists(this MinioClient minio, string bucketName, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                var t = minio.BucketExistsAsync(bucketName, cancellationToken);
                // WaitAll throws an AggregateException on failure, and the catch wraps that in a
                // plain Exception, so CheckBucket and MakeBucket callers also see that wrapped
                // form.
                Task.WaitAll(t);
                return t.Result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 删除bucket
        /// </summary>
        public static Task RemoveBucket(this MinioClient minio, string bucketName, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // A missing bucket throws inside the try, so its message is wrapped again by the
                // catch below.
                CheckBucket(minio, bucketName);
                return minio.RemoveBucketAsync(bucketName, cancellationToken);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 获取bucket中的对象
        /// </summary>
        public static IObservable<Item> ListObjects(this MinioClient minio, string bucketName, string prefix = null, bool recursive = true, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // Unlike the other object methods, this one does not check the bucket first; by
                // default it lists every object recursively with no prefix filter.
                return minio.ListObjectsAsync(bucketName, prefix, recursive, cancellationToken);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        public static bool FileExist(string endPoint, string accessKey, string secretKey, string bucketName, string objectName, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // A new client is built on each call, and every exception is logged and turned
                // into false. This includes non-not-found errors rethrown by the other overload,
                // so false here can also mean the check itself failed.
                return FileExist(new MinioClient(endPoint, accessKey, secretKey, ""), bucketName, objectName, cancellationToken);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        public static bool FileExist(this MinioClient minio, string bucketName, string objectName, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // A successful stat means the object exists; any failure arrives wrapped in an
                // AggregateException because of Wait.
                minio.StatObjectAsync(bucketName, objectName, cancellationToken).Wait();
            }
            catch (AggregateException e)
            {
                foreach (var innerEx in e.InnerExceptions)
                {

                    // Only an object-not-found result means false; any other AggregateException
                    // is rethrown to the caller.
                    if (innerEx is ObjectNotFoundException)
                    {
                        // One ObjectNotFoundException among the inner exceptions is enough to
                        // return false, even if other inner exceptions are present.
                        return false;
                    }
                }
                // A bare throw rethrows the original AggregateException and keeps its stack trace.
                throw;
            }
            return true;
        }

        /// <summary>
        /// 获取对象的数据、元数据 filePath及其文件名参考ObjectName
        /// </summary>>
        [Obsolete("此方法所需版本与BTS不匹配", true)]
        public static Task<ObjectStat> FGetObject(this MinioClient minio, string bucketName, string objectName)
        {
            // The Obsolete attribute has its error flag set to true, so any call site fails to
            // compile; this body can only run through reflection.
            throw new NotImplementedException("未实现方法");
        }

        /// <summary>
        /// 获取对象的数据、元数据 filePath及其文件名参考ObjectName
        /// </summary>
        public static Task FGetObject(this MinioClient minio, string bucketName, string objectName, string filePath, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The bucket is checked before the local file is deleted, so a missing bucket leaves
            // an existing file at filePath untouched.
            CheckBucket(minio, bucketName);
            if (File.Exists(filePath))
            {
                // Any existing file at the target path is removed before the download writes to
                // it.
                File.Delete(filePath);
            }
            return minio.GetObjectAsync(bucketName, objectName, filePath, cancellationToken);
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        public static Task FPutObject(this MinioClient minio, string bucketName, string objectName, string filePath, string contentType = "application/octet-stream", Dictionary<string, string> metaData = null, CancellationToken cancellationToken = default(CancellationToken))
        {

            // CheckBucket is outside the try, so a missing bucket's Exception reaches the caller
            // without being wrapped again.
            CheckBucket(minio, bucketName);
            try
            {
                return minio.PutObjectAsync(bucketName, objectName, filePath, contentType, metaData, cancellationToken);
            }
            catch (MinioException e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 获取预先签名的访问文件的url。
        /// 默认为正常可下载文件。
        /// 可添加response-content-type参数指定文件类型：json xml(无图片) jpg:图片(无json) 
        /// </summary>
        /// <returns></returns>
        public static Task<string> PresignedGetObject(this MinioClient minio, string bucketName, string objectName, int expiresInt = 1000, Dictionary<string, string> reqParams = null)
        {
            CheckBucket(minio, bucketName);
            try
            {
                // When the caller passes null, the URL asks the server to answer with content type
                // application/json; a caller-supplied dictionary is used as given, with nothing
                // merged in.
                reqParams = reqParams ?? new Dictionary<string, string> { { "response-content-type", "application/json" } };
                // The expiresInt value is passed straight through to the library; the default is
                // 1000.
                return minio.PresignedGetObjectAsync(bucketName, objectName, expiresInt, reqParams);
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 获取预先签名的对象名称上传文件的URL。
        /// </summary>
        /// <returns></returns>
        public static Task<string> PresignedPutObject(this MinioClient minio, string bucketName, string objectName, int expiresInt = 1000)
        {
            CheckBucket(minio, bucketName);
            try
            {
                // No request parameters are sent; only the bucket, the object name and the expiry
                // are used.
                return minio.PresignedPutObjectAsync(bucketName, objectName, expiresInt);
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }


        /// <summary>
        /// 允许匿名访问存储桶内某些对象的方法。
        /// </summary>
        public static async Task<Tuple<string, Dictionary<string, string>>> PresignedPostPolicy(this MinioClient minio, string key, string bucketName, int expiresDay = 10)
        {

            try
            {
                var p = new PostPolicy();
                // Expiry is the current UTC time plus expiresDay days, so with the default 10, a
                // policy built now expires ten days from now. No bucket check is made before the
                // policy is built.
                p.SetExpires(DateTime.UtcNow.AddDays(expiresDay));
                p.SetKey(key);
                p.SetBucket(bucketName);
                return await minio.PresignedPostPolicyAsync(p);
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }


        /// <summary>
        /// 将一个对象的一部分字节数组作为流获取。
        /// </summary>
        public static async Task GetObjectAsync(this MinioClient minio, string bucketName, string objectName, long offset, long length, Action<Stream> callback)
        {
            CheckBucket(minio, bucketName);
            try
            {
                // Because this call is awaited, a MinioException raised during the transfer is
                // caught and wrapped, unlike the methods that return the task directly.
                await minio.GetObjectAsync(bucketName, objectName, offset, length, callback);
            }
            catch (Minio.Exceptions.MinioException e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 通过流上传
        /// </summary>
        public static async Task PutObjectAsync(this MinioClient minio, string bucketName, string objectName, Stream data, long size, string contentType = "application/octet-stream", Dictionary<string, string> metaData = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            CheckBucket(minio, bucketName);
            try
            {
                // The size argument is passed through with the stream; this method does not check
                // it against the stream.
                await minio.PutObjectAsync(bucketName, objectName, data, size, contentType, metaData, cancellationToken);
            }
            catch (Minio.Exceptions.MinioException e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 只有服务器端加密的单个上传可以支持复制功能。
        /// </summary>
        public static async Task CopyObject(this MinioClient minio, string fromBucketName, string fromObjectName, string destBucketName, string destObjectName, CopyConditions copyConditions = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both buckets are checked in order, source first, so a missing source bucket is
            // reported even when the destination is also missing.
            CheckBucket(minio, fromBucketName);
            CheckBucket(minio, destBucketName);
            try
            {
                await minio.CopyObjectAsync(fromBucketName, fromObjectName, destBucketName, destObjectName, copyConditions, cancellationToken);
            }
            catch (Minio.Exceptions.MinioException e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public static Task RemoveObject(this MinioClient minio, string bucketName, string objectName, CancellationToken cancellationToken = default(CancellationToken))
        {
            CheckBucket(minio, bucketName);
            try
            {
                // Only exceptions thrown while the call starts are caught here; an awaited failure
                // reaches the caller unwrapped.
                return minio.RemoveObjectAsync(bucketName, objectName, cancellationToken);
            }
            catch (Minio.Exceptions.MinioException e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 同时删除多个对象
        /// </summary>
        public static async Task<bool> RemoveObjects(this MinioClient minio, string bucketName, List<string> objectsNamesList, CancellationToken cancellationToken = default(CancellationToken))
        {
            CheckBucket(minio, bucketName);
            // For a null list the method returns false without deleting anything; for an empty
            // list the loop never runs and it returns true.
            bool isDeleteOk = objectsNamesList != null;
            if (objectsNamesList is null) return isDeleteOk;
            // Objects are deleted one at a time in list order. Each RemoveObject call checks the
            // bucket again, so every name costs an extra blocking existence query.
            foreach (string item in objectsNamesList)
            {
                try
                {
                    await RemoveObject(minio, bucketName, item, cancellationToken);
                    isDeleteOk = true;
                }
                catch (Minio.Exceptions.MinioException e)
                {
                    // The assignment is never returned, because the throw that follows ends the
                    // method; names after the failing one are not attempted.
                    isDeleteOk = false;
                    throw new Exception(e.ToString());
                }
            }
            return isDeleteOk;
        }

    }
}
