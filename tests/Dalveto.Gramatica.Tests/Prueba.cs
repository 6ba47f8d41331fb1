using Dalveto.Gramatica;

namespace Dalveto.Gramatica.Tests
{
	/// <summary>
	/// Aplica una regla a un texto fijado en memoria, como hace un llamador de la biblioteca, y
	/// retorna lo que se puede usar fuera del texto: el lector no puede salir de LectorFuente.Hacer.
	/// </summary>
	public static class Prueba
	{
		public static (bool aceptado, string extension, T valor, string fin) Aplica<T>(IReglaProductiva<T> p_regla, string p_texto)
		{
			return LectorFuente.Hacer(p_texto, p_lector =>
			{
				var (aceptado, extension, valor, lector) = p_regla.Aplica(p_lector);
				return (aceptado, Texto(extension), valor, Texto(lector.Posicion));
			});
		}

		public static (bool aceptado, string extension, string fin) Aplica(IReglaImproductiva p_regla, string p_texto)
		{
			return LectorFuente.Hacer(p_texto, p_lector =>
			{
				var (aceptado, extension, lector) = p_regla.Aplica(p_lector);
				return (aceptado, Texto(extension), Texto(lector.Posicion));
			});
		}

		/// <summary>
		/// "línea:columna-línea:columna".
		/// </summary>
		public static string Texto(Extension p_extension) => Texto(p_extension.Inicio) + "-" + Texto(p_extension.Fin);

		public static string Texto(Posicion p_posicion) => p_posicion.Linea + ":" + p_posicion.Columna;
	}
}
