using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	/// <summary>
	/// Composición de una secuencia de reglas
	/// </summary>
	public partial class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>
	{
		#region Métodos
        /// <summary>
        /// Devuelve los terminales asociados a la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        /// <returns>La enumeración de los terminales</returns>
        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();
		#endregion

	}
}
