using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
	/// <summary>
	/// Guarantees the GetComponent&lt;Text&gt; call in Start finds a component.
	/// </summary>
	[RequireComponent(typeof(Text))]
	/// <summary>
	/// A monobehavior class that is used to automatically localize a Text component.
	/// </summary>
	public class LocalizedText : MonoBehaviour 
	{
		private Text textObject;

		/// <summary>
		/// Localized Key of text object
		/// </summary>
		public string localizedKey = "INSERT_KEY_HERE";

		void Start () 
		{
			// Cached before the forced update below, which writes to it.
			textObject = GetComponent<Text>();

			// Subscribe to ChangeLanguage event.
			LanguageManager languageManager = LanguageManager.Instance;
			languageManager.OnChangeLanguage += OnChangeLanguage;

			// Force initial update.
			OnChangeLanguage(languageManager);
		}
		
		/// <summary>
		/// Checking HasInstance first means Instance is only read while a manager exists.
		/// </summary>
		void OnDestroy()
		{
			// Make sure to unsubscribe from event.
			if(LanguageManager.HasInstance)
				LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
		}
		
		/// <summary>
		/// Updates Text object to contain the localized value of the given key. (ChangeLanguageEventHandler)
		/// </summary>
		void OnChangeLanguage (LanguageManager languageManager)
		{
			// Reads the manager through Instance and ignores the passed argument.
			textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
		}
	}
}
