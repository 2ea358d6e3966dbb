/*
 * Turns the score each client gave into bar-chart items, one bar per distinct score with the
 * highest score first, choosing bar width and label size by how many bars there are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz.UI
{
    public class AssessmentResultViewModel : ResultViewModel
    {
        /// <summary>
        /// Bar width indexed by distinct-score count minus one; keys 0 to 10 cover 1 to 11 bars,
        /// matching the 0 to 10 scores AssessmentViewModel produces.
        /// </summary>
        private readonly IDictionary<int, double> _optionDataPointWidthMapping = new Dictionary<int, double>
        {
            {0,26},
            {1,26},
            {2,21},
            {3,18},
            {4,15.5},
            {5,13},
            {6,11.3},
            {7,9.68},
            {8,8.07},
            {9,7.26},
            {10,6.45},
        };

        public override void SetUserAnswerMapping(IDictionary<string, string> userAnswerMapping)
        {
            var optionsTemp = userAnswerMapping.Values.Distinct().ToList();
            // With no answers the method returns and leaves the previous chart untouched.
            if (optionsTemp.Count < 1)
            {
                return;
            }
            var options = optionsTemp.OrderByDescending(int.Parse).ToList();

            // For example answers "8", "10", "8" give the distinct scores "10" and "8", so index 1
            // and a width of 26.
            DataPointWidth = _optionDataPointWidthMapping[options.Count - 1];

            var items = options
                .Select(optionStr => new { optionStr, label = optionStr + Lang.Get("Lang.Quizs.Score") })
                .Select(c => new
                {
                    c.label,
                    users = userAnswerMapping.Where(p => p.Value.Equals(c.optionStr)).Select(p => p.Key).ToList(),
                })
                .Select(c => new ChartItem
                {
                    MaxWidth = 192,
                    ToolTipText = GenerateName(c.users),
                    Label = c.label,
                    YValue = c.users.Count,
                    LabelFontSize = AdaptFontSize(options.Count)
                }).ToList();
            Options = new List<ChartItem>(items);
        }
        
        /// <summary>
        /// 选项自适应字体大小
        /// </summary>
        private double AdaptFontSize(int optionCount)
        {
            if (optionCount > 6)
            {
                return 20;
            }
            return 28;
        }
    }
}
