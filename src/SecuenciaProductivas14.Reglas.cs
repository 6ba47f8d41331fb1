namespace Dalveto.Gramatica
{
    /// <summary>
    /// Composición de una secuencia de reglas
    /// </summary>
    public partial class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13)>, IRegla
    {

        #region Atributos

        /// <summary>
        /// The field order is the matching order: Aplica runs regla0 first and regla13 last, each
        /// one reading where the previous one stopped. Reordering these fields or the constructor
        /// assignments changes which text each sub-rule sees.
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
        /// <summary>
        /// Only regla0 decides the starting terminals reported by Inicio, so a change to the first
        /// field changes where this sequence can start, while changes to the later fields do not.
        /// </summary>
        private readonly IReglaProductiva<T13> regla13;
        #endregion



        #region Propiedades

        /// <summary>
        /// La regla 0 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T0> Regla0
        {
            // The properties expose the same instances that Aplica uses, so a visitor that walks
            // the sub-rules sees exactly the rules that do the matching, in the same order.
            get => regla0;
        }
        /// <summary>
        /// La regla 1 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T1> Regla1
        {
            get => regla1;
        }
        /// <summary>
        /// La regla 2 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T2> Regla2
        {
            get => regla2;
        }
        /// <summary>
        /// La regla 3 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T3> Regla3
        {
            get => regla3;
        }
        /// <summary>
        /// La regla 4 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T4> Regla4
        {
            get => regla4;
        }
        /// <summary>
        /// La regla 5 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T5> Regla5
        {
            get => regla5;
        }
        /// <summary>
        /// La regla 6 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T6> Regla6
        {
            get => regla6;
        }
        /// <summary>
        /// La regla 7 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T7> Regla7
        {
            get => regla7;
        }
        /// <summary>
        /// La regla 8 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T8> Regla8
        {
            get => regla8;
        }
        /// <summary>
        /// La regla 9 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T9> Regla9
        {
            get => regla9;
        }
        /// <summary>
        /// La regla 10 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T10> Regla10
        {
            get => regla10;
        }
        /// <summary>
        /// La regla 11 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T11> Regla11
        {
            get => regla11;
        }
        /// <summary>
        /// La regla 12 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T12> Regla12
        {
            get => regla12;
        }
        /// <summary>
        /// La regla 13 de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        public IReglaProductiva<T13> Regla13
        {
            get => regla13;
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Asigna los valores de la <see cref="SecuenciaProductivas{T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13}"/>
        /// </summary>
        /// <param name="p_regla0">Regla que valor de la productiva 0</param>
        /// <param name="p_regla1">Regla que valor de la productiva 1</param>
        /// <param name="p_regla2">Regla que valor de la productiva 2</param>
        /// <param name="p_regla3">Regla que valor de la productiva 3</param>
        /// <param name="p_regla4">Regla que valor de la productiva 4</param>
        /// <param name="p_regla5">Regla que valor de la productiva 5</param>
        /// <param name="p_regla6">Regla que valor de la productiva 6</param>
        /// <param name="p_regla7">Regla que valor de la productiva 7</param>
        /// <param name="p_regla8">Regla que valor de la productiva 8</param>
        /// <param name="p_regla9">Regla que valor de la productiva 9</param>
        /// <param name="p_regla10">Regla que valor de la productiva 10</param>
        /// <param name="p_regla11">Regla que valor de la productiva 11</param>
        /// <param name="p_regla12">Regla que valor de la productiva 12</param>
        /// <param name="p_regla13">Regla que valor de la productiva 13</param>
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
            )
        {
            // Nothing here checks for null. A null rule is stored as it is and fails only when
            // Aplica or Inicio reaches it, so the failure shows up at match time, far from where
            // the sequence was built.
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
            // All fields are readonly and set only here, so the sequence cannot change after
            // construction. The same instance can therefore be shared between several larger
            // rules.
            regla13 = p_regla13;
        }

        #endregion
    }
}
