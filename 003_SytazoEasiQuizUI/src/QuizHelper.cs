/*
 * Static helpers shared by the quiz windows. One turns a list of client IDs into a single line of
 * user names; the other loads the current question image from a local HTTP address into an Image
 * control. Both read shared state: the client list from the container's quiz service manager, and
 * the image address from QuizStateManager.
 */
using System;
using System.Linq;
using Sytazo.Composition;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Sytazo.EasiQuiz.UI.Manager;
using System.Text;
using System.Collections.Generic;
using Sytazo.IO;
using Newtonsoft.Json;

namespace Sytazo.EasiQuiz.UI
{
    public static class QuizHelper
    {
        /// <summary>
        /// Resolved from the container on every read, so GenerateAggregateText looks it up once per
        /// item.
        /// </summary>
        private static IQuizServiceManager QuizServiceManager
        {
            get
            {
                return Container.Current.Get<IQuizServiceManager>();
            }
        }
        public static string GenerateAggregateText(IList<string> items)
        {
            if (items == null || items.Count == 0)
            {
                return string.Empty;
            }

            var builder = new StringBuilder();
            var isFirstItem = true;
            foreach (var item in items)
            {
                // IDs with no matching client are dropped silently; for IDs a, x, b where only x
                // is unknown, the result is the names of a and b joined by "、".
                var userClient = QuizServiceManager.Clients.FirstOrDefault(user => user.Id.Equals(item));
                if (userClient == null)
                {
                    continue;
                }
                if (isFirstItem)
                {
                    isFirstItem = false;
                }
                else
                {
                    builder.Append("、");
                }
                builder.Append(userClient.UserName);
            }
            return builder.ToString();
        }
        public static void SetQuestionImage(Image image)
        {
            BitmapImage newBitmapImage = new BitmapImage();
            newBitmapImage.BeginInit();
            // With both caches turned off, each call fetches the image again, so a changed picture
            // at the same address shows up.
            newBitmapImage.CacheOption = BitmapCacheOption.None;
            newBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            if (!string.IsNullOrEmpty(QuizStateManager.ImageUrl))
            {
                try
                {
                    var url = "http://127.0.0.1:" + QuizStateManager.ImageUrl;
                    newBitmapImage.UriSource = new Uri(url);
                }
                catch (Exception ex)
                {
                    Log.Error("给图片设置UriSource时出现异常", ex);
                    // On a bad address, or when ImageUrl is empty, EndInit is never reached and
                    // the control keeps its previous image.
                    return;
                }
                newBitmapImage.EndInit();
                image.Source = newBitmapImage;
            }
        }
    }
}
