using System.IO;
using System.Xml.Serialization;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Passage d'un objet de paramètres à son texte XML et retour, par XmlSerializer sur le type
	/// réel de l'objet.
	/// </summary>
	public class claXmlStream
	{
		/// <summary>Texte XML du dernier objet sérialisé.</summary>
		public string String { get; private set; } = string.Empty;

		public string Serialiser(object p_Objet)
		{
			XmlSerializer w_Serialiseur = new XmlSerializer(p_Objet.GetType());
			using (StringWriter w_Ecrivain = new StringWriter())
			{
				w_Serialiseur.Serialize(w_Ecrivain, p_Objet);
				String = w_Ecrivain.ToString();
			}
			return String;
		}

		/// <summary>
		/// Remplace p_Objet par l'objet lu dans p_strXml ; le type lu est celui de l'objet reçu.
		/// </summary>
		public void Deserialiser(string p_strXml, ref object p_Objet)
		{
			XmlSerializer w_Serialiseur = new XmlSerializer(p_Objet.GetType());
			using (StringReader w_Lecteur = new StringReader(p_strXml))
				p_Objet = w_Serialiseur.Deserialize(w_Lecteur);
		}
	}
}
