using System;
using System.Collections.Generic;

namespace Sytazo.EasiQuiz.UI.Quiz
{
    /// <summary>
    ///     随机工具
    /// </summary>
    public static class RandomUtility
    {
        private static readonly Random Random = new Random();

        /// <summary>
        ///     打乱列表: shuffles the list in place, every order equally likely; the elements stay the same.
        /// </summary>
        public static void RandomList<T>(List<T> list)
        {
            for (var i = list.Count - 1; i > 0; i--)
            {
                var j = Random.Next(i + 1);
                var item = list[i];
                list[i] = list[j];
                list[j] = item;
            }
        }
    }
}
