using System.Collections.Generic;

namespace Sytazo.Quiz
{
    public interface IQuizManager
    {
        /// <summary>
        /// 获取全部的班级名称
        /// </summary>
        IList<string> ClassNames { get; }
        /// <summary>
        /// 加载班级学生配置信息
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        IList<QuizClient> Load(string className);
        /// <summary>
        /// 设置学生信息
        /// </summary>
        /// <param name="className"></param>
        /// <param name="clients"></param>
        void Setup(string className, IList<QuizClient> clients);

        /// <summary>
        /// Class names with their students' configuration.
        /// </summary>
        IList<ClassClientInfo> GetClassInfos();

        /// <summary>
        /// Removes the stored data for the named class.
        /// </summary>
        void RemoveClassInfo(string className);
    }
}
