/*
 * One quiz participant, identified by Id, with an optional display name.
 */
using System.Runtime.Serialization;

namespace Sytazo.Quiz
{
    [DataContract]
    public class QuizClient
    {
        private string _userName;

        [DataMember(Name = "Id")]
        public string Id { get; set; }

        [DataMember(Name = "UserName")]
        public string UserName
        {
            // A null or empty name falls back to the Id. For example, Id "12" with no name gives
            // "12", and serializing writes "12" as UserName.
            get => string.IsNullOrEmpty(_userName) ? Id : _userName;
            set => _userName = value;
        }

        public QuizClient()
        {
        }

        public QuizClient(string id, string userName)
        {
            Id = id;
            UserName = userName;
        }
    }
}
