/*
 * A syntax error that carries in Extension the source span it refers to. Constructors take either
 * a span or start and end positions, an optional message format with arguments passed to
 * string.Format, and an optional earlier syntax error chained as the inner exception.
 */
using System;

namespace Dalveto.Gramatica
{
	[Serializable]
	public class ErrorSintacticoException : Exception
	{
		/// <summary>
		/// Usable only inside the class; it gives the error no span.
		/// </summary>
		private ErrorSintacticoException()
		{
			Extension = Extension.Ninguna;
		}
		public ErrorSintacticoException(Extension p_extension, string p_mensaje) : base(p_mensaje)
		{
			Extension = p_extension;
		}
		public ErrorSintacticoException(Posicion p_inicio, Posicion p_fin, string p_mensaje) : this(new Extension(p_inicio, p_fin), p_mensaje)
		{
		}
		public ErrorSintacticoException(Extension p_extension, string p_formatoMensaje, params object[] p_argumentosMensaje) : base(string.Format(p_formatoMensaje, p_argumentosMensaje))
		{
			Extension = p_extension;
		}

		public ErrorSintacticoException(ErrorSintacticoException p_origen, Extension p_extension, string p_mensaje) : base(p_mensaje, p_origen)
		{
			Extension = p_extension;
		}
		public ErrorSintacticoException(ErrorSintacticoException p_origen, Posicion p_inicio, Posicion p_fin, string p_mensaje) : this(p_origen, new Extension(p_inicio, p_fin), p_mensaje)
		{
		}
		public ErrorSintacticoException(ErrorSintacticoException p_origen, Extension p_extension, string p_formatoMensaje, params object[] p_argumentosMensaje) : base(string.Format(p_formatoMensaje, p_argumentosMensaje), p_origen)
		{
			Extension = p_extension;
		}

		public Extension Extension { get; private set; }
	}
}
