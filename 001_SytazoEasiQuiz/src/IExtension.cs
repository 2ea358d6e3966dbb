/*
 * Extensions attach to and detach from App; a collection adds or removes them.
 */
namespace Sytazo.EasiQuiz
{
	internal interface IExtension
	{
		void Attach(App app);

		void Detach(App app);
	}

	internal interface IExtensionCollection
	{
		void Add(IExtension extension);

		void Remove(IExtension extension);
	}
}
