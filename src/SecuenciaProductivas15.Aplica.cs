namespace Dalveto.Gramatica
{
	/// <summary>
	/// Composición de una secuencia de reglas
	/// </summary>
	public partial class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14)>, IRegla
	{
		#region Métodos
        /// <summary>
        /// Aplica una regla productiva a la secuencia
        /// donde valor de la regla productiva 0
        /// donde valor de la regla productiva 1
        /// donde valor de la regla productiva 2
        /// donde valor de la regla productiva 3
        /// donde valor de la regla productiva 4
        /// donde valor de la regla productiva 5
        /// donde valor de la regla productiva 6
        /// donde valor de la regla productiva 7
        /// donde valor de la regla productiva 8
        /// donde valor de la regla productiva 9
        /// donde valor de la regla productiva 10
        /// donde valor de la regla productiva 11
        /// donde valor de la regla productiva 12
        /// donde valor de la regla productiva 13
        /// donde valor de la regla productiva 14
        /// </summary>
        /// <param name="p_lector"></param>
        /// <returns></returns>
        public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14), LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Each rule starts at the reader left by the one before it. Only the first rule sees
			// p_lector.
			var (v_ok0, v_extension0, v_valor0, v_lector0) = regla0.Aplica(in p_lector);
			// Any failure returns the original p_lector, so a failed sequence leaves the caller's
			// position unchanged, no matter how many rules had already matched.
			if (!v_ok0) { return (false, default(Extension), default, p_lector); }
			// The span begins at regla0's own start, not at the position of p_lector.
			Posicion v_inicio = v_extension0.Inicio;
			var (v_ok1, v_extension1, v_valor1, v_lector1) = regla1.Aplica(in v_lector0);
			if (!v_ok1) { return (false, default(Extension), default, p_lector); }
			var (v_ok2, v_extension2, v_valor2, v_lector2) = regla2.Aplica(in v_lector1);
			if (!v_ok2) { return (false, default(Extension), default, p_lector); }
			var (v_ok3, v_extension3, v_valor3, v_lector3) = regla3.Aplica(in v_lector2);
			if (!v_ok3) { return (false, default(Extension), default, p_lector); }
			var (v_ok4, v_extension4, v_valor4, v_lector4) = regla4.Aplica(in v_lector3);
			if (!v_ok4) { return (false, default(Extension), default, p_lector); }
			var (v_ok5, v_extension5, v_valor5, v_lector5) = regla5.Aplica(in v_lector4);
			if (!v_ok5) { return (false, default(Extension), default, p_lector); }
			var (v_ok6, v_extension6, v_valor6, v_lector6) = regla6.Aplica(in v_lector5);
			if (!v_ok6) { return (false, default(Extension), default, p_lector); }
			var (v_ok7, v_extension7, v_valor7, v_lector7) = regla7.Aplica(in v_lector6);
			if (!v_ok7) { return (false, default(Extension), default, p_lector); }
			var (v_ok8, v_extension8, v_valor8, v_lector8) = regla8.Aplica(in v_lector7);
			if (!v_ok8) { return (false, default(Extension), default, p_lector); }
			var (v_ok9, v_extension9, v_valor9, v_lector9) = regla9.Aplica(in v_lector8);
			if (!v_ok9) { return (false, default(Extension), default, p_lector); }
			var (v_ok10, v_extension10, v_valor10, v_lector10) = regla10.Aplica(in v_lector9);
			if (!v_ok10) { return (false, default(Extension), default, p_lector); }
			var (v_ok11, v_extension11, v_valor11, v_lector11) = regla11.Aplica(in v_lector10);
			if (!v_ok11) { return (false, default(Extension), default, p_lector); }
			var (v_ok12, v_extension12, v_valor12, v_lector12) = regla12.Aplica(in v_lector11);
			if (!v_ok12) { return (false, default(Extension), default, p_lector); }
			var (v_ok13, v_extension13, v_valor13, v_lector13) = regla13.Aplica(in v_lector12);
			if (!v_ok13) { return (false, default(Extension), default, p_lector); }
			// The fifteenth step follows the same pattern. Its reader, v_lector14, becomes both
			// the end of the span and the returned reader.
			var (v_ok14, v_extension14, v_valor14, v_lector14) = regla14.Aplica(in v_lector13);
			if (!v_ok14) { return (false, default(Extension), default, p_lector); }
			// The combined span goes from regla0's start to v_lector14.Posicion. For example,
			// starting at 5 and ending at 60 gives the extension 5 to 60. The tuple keeps the
			// order of the rules.
			return (true, new Extension(v_inicio, v_lector14.Posicion), (v_valor0, v_valor1, v_valor2, v_valor3, v_valor4, v_valor5, v_valor6, v_valor7, v_valor8, v_valor9, v_valor10, v_valor11, v_valor12, v_valor13, v_valor14), v_lector14);
		}
		#endregion
	}
}
