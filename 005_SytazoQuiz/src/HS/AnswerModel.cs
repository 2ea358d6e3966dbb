/*
 * Holds one answer reported by an answer card, as a data contract. Every field is a string,
 * including seat, class, question numbers, version and the repeat flag, so any numeric or yes/no
 * meaning is left to the code that reads it.
 */
using System.Runtime.Serialization;

namespace Sytazo.Quiz.HS
{
    [DataContract]
    public class AnswerModel
    {
        [DataMember]
        public string StudentID { get; set; }      //学生卡ID

        [DataMember]
        public string CardID { get; set; }      //答题卡ID

        [DataMember]
        public string Answer { get; set; }      //答案

        [DataMember]
        public string Place { get; set; }       //座位号

        [DataMember]
        public string Grade { get; set; }       //班级

        [DataMember]
        public string RepeatFlag { get; set; }  //是否重复回答

        [DataMember]
        public string Version { get; set; }     //协议版本号

        [DataMember]
        public string Type { get; set; }        //答案类型

        [DataMember]
        public string BigNum { get; set; }      //第几题

        [DataMember]
        public string SmallNum { get; set; }    //第几小试题
    }
}
