namespace Dalveto.Gramatica
{
	public partial class Literal
	{
		/// <summary>
		/// Salta los espacios y reconoce el lexema exacto. Si no lo encuentra, retorna el lector
		/// recibido sin avanzar.
		/// </summary>
		/// <param name="p_lector">Lector de la fuente.</param>
		public (bool, Extension, string, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			var lector = Regla.SaltaEspacios(p_lector);
			var inicio = lector.Posicion;
			for (var i = 0; i < lexema.Length; i++)
				if (lector.Ojea(i) != lexema[i])
					return (false, default, default, p_lector);

			for (var i = 0; i < lexema.Length; i++)
				lector.Lee();
			return (true, new Extension(inicio, lector.Posicion), lexema, lector);
		}
	}
}
