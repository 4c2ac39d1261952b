using System;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Erreur de l'application : un message et la procédure où elle survient (rangée dans Source),
	/// ou une exception reçue et conservée comme InnerException.
	/// </summary>
	public class claException : Exception
	{
		public claException(string p_strMessage) : base(p_strMessage)
		{
		}

		public claException(string p_strMessage, string p_strProcedure) : base(p_strMessage)
		{
			if (!string.IsNullOrEmpty(p_strProcedure))
				Source = p_strProcedure;
		}

		public claException(Exception p_Exception, string p_strProcedure) : base(p_Exception.Message, p_Exception)
		{
			Source = string.IsNullOrEmpty(p_strProcedure) ? p_Exception.Source : p_strProcedure;
		}
	}
}
