/*
 * Pairs a class name with its quiz clients; the data contract names them "Class", "Name" and
 * "Clients".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Sytazo.Quiz
{
    [DataContract(Name = "Class")]
    public class ClassClientInfo
    {
        [DataMember(Name = "Name")]
        public string ClassName { get; set; }

        [DataMember(Name = "Clients")]
        public IList<QuizClient> Clients { get; set; }
    }
}
