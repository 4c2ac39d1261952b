using System;
using System.Security.Cryptography;
using System.Text;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Chiffrement TripleDES d'une chaîne, rendue en Base64. La clé (24 octets) et le vecteur
	/// d'initialisation (8 octets) sont tirés des textes reçus par SHA-256, de sorte que tout texte
	/// donne une clé valide.
	/// </summary>
	public class ClaCryptographie
	{
		private readonly byte[] _Cle;
		private readonly byte[] _Vecteur;

		public string ChaineEncryptee { get; private set; } = string.Empty;
		public string ChaineDecryptee { get; private set; } = string.Empty;

		public ClaCryptographie(string p_strCle, string p_strVecteur)
		{
			_Cle = f_Octets(p_strCle, 24);
			_Vecteur = f_Octets(p_strVecteur, 8);
		}

		private static byte[] f_Octets(string p_strTexte, int p_intTaille)
		{
			byte[] w_Octets = new byte[p_intTaille];
			using (SHA256 w_Hachage = SHA256.Create())
				Array.Copy(w_Hachage.ComputeHash(Encoding.UTF8.GetBytes(p_strTexte ?? string.Empty)), w_Octets, p_intTaille);
			return w_Octets;
		}

		private TripleDES f_Algorithme()
		{
			TripleDES w_Algo = TripleDES.Create();
			w_Algo.Key = _Cle;
			w_Algo.IV = _Vecteur;
			return w_Algo;
		}

		/// <summary>Chiffre p_strChaine dans ChaineEncryptee ; false si le chiffrement échoue.</summary>
		public bool EncrypteChaine(string p_strChaine)
		{
			try
			{
				using (TripleDES w_Algo = f_Algorithme())
				using (ICryptoTransform w_Transfo = w_Algo.CreateEncryptor())
				{
					byte[] w_Octets = Encoding.UTF8.GetBytes(p_strChaine ?? string.Empty);
					ChaineEncryptee = Convert.ToBase64String(w_Transfo.TransformFinalBlock(w_Octets, 0, w_Octets.Length));
				}
				return true;
			}
			catch (CryptographicException)
			{
				ChaineEncryptee = string.Empty;
				return false;
			}
		}

		/// <summary>Déchiffre p_strChaine dans ChaineDecryptee ; false si ce n'est pas un texte chiffré par cette clé.</summary>
		public bool DecrypteChaine(string p_strChaine)
		{
			try
			{
				using (TripleDES w_Algo = f_Algorithme())
				using (ICryptoTransform w_Transfo = w_Algo.CreateDecryptor())
				{
					byte[] w_Octets = Convert.FromBase64String(p_strChaine ?? string.Empty);
					ChaineDecryptee = Encoding.UTF8.GetString(w_Transfo.TransformFinalBlock(w_Octets, 0, w_Octets.Length));
				}
				return true;
			}
			catch (Exception ex) when (ex is CryptographicException || ex is FormatException)
			{
				ChaineDecryptee = string.Empty;
				return false;
			}
		}
	}
}
