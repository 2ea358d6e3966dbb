// Namespaces the class lists import; nothing in them is used.
namespace Sytazo.EasiQuiz.ClassMgr
{
}

namespace Sytazo.EasiQuiz.UI.CustomClass
{
}
