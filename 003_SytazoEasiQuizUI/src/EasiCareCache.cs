/*
 * Keeps student quiz answers and assessment results on disk so they can be sent later, and replays
 * them. CacheData turns a request into an EasiCareCacheEntry and copies any question image next to
 * it. Cache then writes the entry as JSON into a per-day folder under CachePath, chosen from the
 * request's CreateTime. FlushCacheData walks those day folders oldest first and posts each entry
 * through EasiCareService. It deletes an entry and its images only after a successful post, so
 * failed sends stay on disk for the next flush. The two sides share only the folder layout:
 * yyyyMMdd subfolders holding .ecc files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.IO;
using Sytazo.IO;
using System.Globalization;
using System.Runtime.Serialization;

namespace Sytazo.EasiQuiz.UI
{
    internal class EasiCareCache
    {
        /// <summary>
        /// Recomputed on every read, and creates the root folder when it is missing, so callers can
        /// write into it without checking first; _cachePath only holds the last computed value.
        /// </summary>
        private string CachePath
        {
            get
            {
                _cachePath = Path.Combine(EQ.Path.ApplicationDataFolder, "EasiCareCache");
                if (!Directory.Exists(_cachePath))
                {
                    Directory.CreateDirectory(_cachePath);
                }
                return _cachePath;
            }
        }

        private readonly EasiCareService _service = new EasiCareService();
        /// <summary>
        /// Written into each entry's version field; the flush never checks it when reading entries
        /// back.
        /// </summary>
        private static readonly string CacheVersion = "1.0";


        #region 公共函数（刷新发送缓存、缓存数据）

        // 刷新发送缓存
        public void FlushCacheData()
        {
            // Fire-and-forget: the method returns at once and the replay runs on a pool thread, so
            // the caller cannot await it or see its outcome. Failures per file and per folder are
            // logged inside.
            Task.Run(async () =>
            {
                // Only folders whose names parse as yyyyMMdd are replayed, oldest day first. Any
                // other folder under the cache root is ignored and never deleted.
                var cacheDirs = new DirectoryInfo(CachePath).GetDirectories()
                            .Where(d =>
                            {
                                DateTime dt;
                                return DateTime.TryParseExact(d.Name, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                            })
                            .OrderBy(d =>
                            {
                                return DateTime.ParseExact(d.Name, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None);
                            })
                            .ToList();
                foreach (var dir in cacheDirs) // foreach 目录
                {
                    var cacheFiles = dir.GetFiles("*.ecc"); // foreach 文件
                    foreach (var file in cacheFiles)
                    {
                        if (File.Exists(file.FullName))
                        {
                            try
                            {

                                var strJson = File.ReadAllText(file.FullName);
                                // The request is stored as a JSON string inside the entry's data
                                // field, so it is deserialized twice: once for the envelope, then
                                // once more by type below.
                                var entry = JsonConvert.DeserializeObject<EasiCareCacheEntry>(strJson);
                                // Entries with any other type are left on disk untouched.
                                switch (entry.Type)
                                {
                                    case "Quiz":
                                        {
                                            var req = JsonConvert.DeserializeObject<PostStudentAnswerRequest>(entry.Data);
                                            // The image path comes back from Resources, not from
                                            // the serialized request, so the post uses the cached
                                            // copy; FirstOrDefault gives null for an empty list.
                                            req.QuestionPath = entry.Resources.FirstOrDefault();

                                            // 老版本文件没有ClassUID, 删除
                                            if (req.ClassUid == null)
                                            {
                                                File.Delete(file.FullName);
                                                // This continue applies to the file loop, so the
                                                // entry is dropped without any post.
                                                continue;
                                            }

                                            // 发送
                                            if (await _service.PostQuizAsync(req))
                                            {
                                                // 发送成功则清除缓存
                                                if (File.Exists(file.FullName))
                                                {
                                                    File.Delete(file.FullName);
                                                }

                                                // 清除资源（图片等）
                                                foreach (var resource in entry.Resources)
                                                {
                                                    if (File.Exists(resource))
                                                    {
                                                        File.Delete(resource);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case "Assessment":
                                        {
                                            // Assessment entries carry no resources, so only the
                                            // .ecc file is removed after sending.
                                            var req = JsonConvert.DeserializeObject<PostStudentAssessmentRequest>(entry.Data);

                                            // 老版本文件没有ClassUID, 删除
                                            if (req.ClassUid == null)
                                            {
                                                File.Delete(file.FullName);
                                                continue;
                                            }

                                            // 发送
                                            if (await _service.PostAssessmentAsync(req))
                                            {
                                                // 发送成功则清除缓存
                                                File.Delete(file.FullName);
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }//switch
                            }
                            catch (Exception ex)
                            {
                                // A failure on one file, such as bad JSON, an IO error or a
                                // throwing post, is logged. The loop then moves to the next file
                                // and leaves this one in place.
                                Log.Error(ex);
                            }//try
                        }//if file
                    }//foreach 文件

                    // 删除已为空的目录
                    try
                    {
                        // Counts every file, not only .ecc files, so a folder still holding an
                        // image stays. Directory.Delete without recursion also fails when
                        // subfolders exist, and the catch logs that.
                        if (!dir.GetFiles().Any())
                        {
                            Directory.Delete(dir.FullName);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }

                }//foreach 目录
            });
        }

        // 缓存requests
        public async Task CacheData(PostStudentAnswerRequest request)
        {
            // 先将文件从临时目录拷出
            var dt = new DateTime(1970, 1, 1);
            // CreateTime is read as milliseconds since the Unix epoch; for example, 86400000 adds
            // one day and picks the folder named for the day after the epoch. long.Parse runs
            // outside the try, so a non-numeric value throws to the caller.
            dt = dt.AddMilliseconds(long.Parse(request.CreateTime));
            var dir = dt.ToString("yyyyMMdd");
            await Task.Run(() =>
            {
                try
                {
                    var cacheDir = Path.Combine(CachePath, dir);
                    if (!Directory.Exists(cacheDir))
                    {
                        Directory.CreateDirectory(cacheDir);
                    }
                    // A fresh GUID name keeps copies of the same image apart and keeps the
                    // original extension. A null QuestionPath makes File.Copy throw; that is
                    // logged and the request is left unchanged.
                    var cachePath = Path.Combine(cacheDir, $"{Guid.NewGuid()}{Path.GetExtension(request.QuestionPath)}");
                    File.Copy(request.QuestionPath, cachePath);
                    if (File.Exists(cachePath))
                    {
                        // The request is repointed only after the copy is confirmed, so after a
                        // failure it still names the original file.
                        request.QuestionPath = cachePath;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            });

            // A request with a picture is not cached at all if no image exists at either path; one
            // without a picture is cached without it.
            if (request.QuestionPath != null && !File.Exists(request.QuestionPath))
            {
                return;
            }

            // Resources holds the single image path, possibly null, which the flush later restores
            // as QuestionPath.
            await Cache(new EasiCareCacheEntry
            {
                Type = "Quiz",
                Version = CacheVersion,
                Time = request.CreateTime,
                Data = JsonConvert.SerializeObject(request),
                Resources = new List<string> { request.QuestionPath }
            });
        }

        // 缓存requests
        public async Task CacheData(PostStudentAssessmentRequest request)
        {
            // No image is involved, so the entry is written without resources.
            await Cache(new EasiCareCacheEntry
            {
                Type = "Assessment",
                Version = CacheVersion,
                Time = request.CreateTime,
                Data = JsonConvert.SerializeObject(request)
            });
        }

        /// <summary>
        /// Runs on a pool thread and sends its errors to the log, so a caller's await completes
        /// even when nothing was written.
        /// </summary>
        private async Task Cache(EasiCareCacheEntry cacheEntry)
        {
            await Task.Run(() =>
            {
                try
                {
                    var dt = new DateTime(1970, 1, 1);
                    dt = dt.AddMilliseconds(long.Parse(cacheEntry.Time));
                    var dir = dt.ToString("yyyyMMdd");
                    var cacheDir = Path.Combine(CachePath, dir);
                    if (!Directory.Exists(cacheDir))
                    {
                        Directory.CreateDirectory(cacheDir);
                    }
                    // The file is named by the timestamp alone, so two entries created in the same
                    // millisecond share a name and the later write replaces the earlier one.
                    var file = Path.Combine(cacheDir, $"{cacheEntry.Time}.ecc");
                    var strJson = JsonConvert.SerializeObject(cacheEntry);
                    File.WriteAllText(file, strJson);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            });
        }
        #endregion
        private string _cachePath;
    }

    /// <summary>
    /// Serialized with Newtonsoft; the data contract names give the JSON keys version, type, data
    /// and resources.
    /// </summary>
    [DataContract(Name = "cache")]
    class EasiCareCacheEntry
    {
        public string Time { get; set; }
        [DataMember(Name = "version")]
        public string Version { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "data")]
        public string Data { get; set; }
        [DataMember(Name = "resources")]
        public IList<string> Resources { get; set; }
    }
}
