namespace Dalveto.Gramatica
{
	/// <summary>
	/// Composición de una secuencia de reglas
	/// </summary>
	public partial class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>
	{
		#region Atributos

		/// <summary>
		/// Same layout as the fourteen-rule version, plus regla14. The field order is the order in
		/// which Aplica consumes input, one rule after another.
		/// </summary>
		private readonly IReglaProductiva<T0> regla0;
		private readonly IReglaProductiva<T1> regla1;
		private readonly IReglaProductiva<T2> regla2;
		private readonly IReglaProductiva<T3> regla3;
		private readonly IReglaProductiva<T4> regla4;
		private readonly IReglaProductiva<T5> regla5;
		private readonly IReglaProductiva<T6> regla6;
		private readonly IReglaProductiva<T7> regla7;
		private readonly IReglaProductiva<T8> regla8;
		private readonly IReglaProductiva<T9> regla9;
		private readonly IReglaProductiva<T10> regla10;
		private readonly IReglaProductiva<T11> regla11;
		private readonly IReglaProductiva<T12> regla12;
		private readonly IReglaProductiva<T13> regla13;
		/// <summary>
		/// regla14 is the last rule that runs, and its reader gives the end of the returned span.
		/// </summary>
		private readonly IReglaProductiva<T14> regla14;
		#endregion

		#region Propiedades
        /// <summary>
        /// La regla 0 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T0> Regla0
		{
			// The properties return the stored instances so visitors can inspect each sub-rule in
			// matching order.
			get => regla0;
		}
        /// <summary>
        /// La regla 1 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T1> Regla1
		{
			get => regla1;
		}
        /// <summary>
        /// La regla 2 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T2> Regla2
		{
			get => regla2;
		}
        /// <summary>
        /// La regla 3 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T3> Regla3
		{
			get => regla3;
		}
        /// <summary>
        /// La regla 4 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T4> Regla4
		{
			get => regla4;
		}
        /// <summary>
        /// La regla 5 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T5> Regla5
		{
			get => regla5;
		}
        /// <summary>
        /// La regla 6 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T6> Regla6
		{
			get => regla6;
		}
        /// <summary>
        /// La regla 7 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T7> Regla7
		{
			get => regla7;
		}
        /// <summary>
        /// La regla 8 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T8> Regla8
		{
			get => regla8;
		}
        /// <summary>
        /// La regla 9 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T9> Regla9
		{
			get => regla9;
		}
        /// <summary>
        /// La regla 10 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T10> Regla10
		{
			get => regla10;
		}
        /// <summary>
        /// La regla 11 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T11> Regla11
		{
			get => regla11;
		}
        /// <summary>
        /// La regla 12 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T12> Regla12
		{
			get => regla12;
		}
        /// <summary>
        /// La regla 13 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T13> Regla13
		{
			get => regla13;
		}
        /// <summary>
        /// La regla 14 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        public IReglaProductiva<T14> Regla14
		{
			// Regla14 exists only in the fifteen-rule form. A visitor written for the
			// fourteen-rule form cannot reach it through that overload.
			get => regla14;
		}
		#endregion

		#region Constructor
        /// <summary>
        /// Guarda las reglas de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14}"/>
        /// </summary>
        /// <param name="p_regla0">Regla productiva en la posición 0</param>
        /// <param name="p_regla1">Regla productiva en la posición 1</param>
        /// <param name="p_regla2">Regla productiva en la posición 2</param>
        /// <param name="p_regla3">Regla productiva en la posición 3</param>
        /// <param name="p_regla4">Regla productiva en la posición 4</param>
        /// <param name="p_regla5">Regla productiva en la posición 5</param>
        /// <param name="p_regla6">Regla productiva en la posición 6</param>
        /// <param name="p_regla7">Regla productiva en la posición 7</param>
        /// <param name="p_regla8">Regla productiva en la posición 8</param>
        /// <param name="p_regla9">Regla productiva en la posición 9</param>
        /// <param name="p_regla10">Regla productiva en la posición 10</param>
        /// <param name="p_regla11">Regla productiva en la posición 11</param>
        /// <param name="p_regla12">Regla productiva en la posición 12</param>
        /// <param name="p_regla13">Regla productiva en la posición 13</param>
        /// <param name="p_regla14">Regla productiva en la posición 14</param>
		internal SecuenciaProductivas(
			  IReglaProductiva<T0> p_regla0
			, IReglaProductiva<T1> p_regla1
			, IReglaProductiva<T2> p_regla2
			, IReglaProductiva<T3> p_regla3
			, IReglaProductiva<T4> p_regla4
			, IReglaProductiva<T5> p_regla5
			, IReglaProductiva<T6> p_regla6
			, IReglaProductiva<T7> p_regla7
			, IReglaProductiva<T8> p_regla8
			, IReglaProductiva<T9> p_regla9
			, IReglaProductiva<T10> p_regla10
			, IReglaProductiva<T11> p_regla11
			, IReglaProductiva<T12> p_regla12
			, IReglaProductiva<T13> p_regla13
			, IReglaProductiva<T14> p_regla14
			)
		{
			// The rules are stored without a null check. A missing rule shows up only when Inicio
			// or Aplica calls it.
			regla0 = p_regla0;
			regla1 = p_regla1;
			regla2 = p_regla2;
			regla3 = p_regla3;
			regla4 = p_regla4;
			regla5 = p_regla5;
			regla6 = p_regla6;
			regla7 = p_regla7;
			regla8 = p_regla8;
			regla9 = p_regla9;
			regla10 = p_regla10;
			regla11 = p_regla11;
			regla12 = p_regla12;
			regla13 = p_regla13;
			// Fields are set once here and never reassigned, so a built sequence can be reused and
			// shared.
			regla14 = p_regla14;
		}
		#endregion
	}
}
