namespace Dalveto.Gramatica
{
    /// <summary>
    /// Composición de una secuencia de reglas
    /// </summary>
    public partial class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13)>, IRegla
    {

        #region Métodos

        /// <summary>
        /// Acepta el visitante <paramref name="p_visitante"/> con los datos <paramref name="p_parametros"/>
        /// </summary>
        /// <typeparam name="TParametros">Tipo de los parámetros del visitante</typeparam>
        /// <typeparam name="TResultado">Tipo del resultado del visitante</typeparam>
        /// <param name="p_visitante">Visitante que se acepta el algoritmo</param>
        /// <param name="p_parametros">Parámetros para pasar al visitante</param>
        /// <returns>El resultado de ejecutar el algoritmo</returns>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
        {
            // Double dispatch: passing this lets the visitor pick its overload for the
            // fourteen-rule sequence. Parameters and result pass straight through.
            return p_visitante.Visita(this, p_parametros);
        }
        #endregion

    }
}
