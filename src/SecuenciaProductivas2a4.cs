/*
 * Chains two to four productive rules, each running on the reader left by the one before, and
 * packs their values into a tuple in rule order. A sequence succeeds only if every rule succeeds.
 * The first failure ends it and returns default values with the caller's original reader,
 * discarding all partial progress. The resulting extension starts where the first rule's match
 * began and ends at the final reader's position. Constructors are internal, so instances are
 * created only within this assembly, and the Regla properties expose the parts to visitors.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    public class SecuenciaProductivas<T0, T1>
        : IReglaProductiva<(T0, T1)>
    {
        private readonly IReglaProductiva<T0> regla0;
        private readonly IReglaProductiva<T1> regla1;

        public IReglaProductiva<T0> Regla0 => regla0;
        public IReglaProductiva<T1> Regla1 => regla1;

        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1)
        {
            regla0 = p_regla0;
            regla1 = p_regla1;
        }

        /// <summary>
        /// Only the first rule's start terminals are reported; those of later rules are not merged
        /// in.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

        public (bool, Extension, (T0, T1), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, T0 t0, LectorFuente lector) = regla0.Aplica(p_lector);
            if (exito)
            {
                // The start is kept because each later rule overwrites extension.
                Posicion inicio = extension.Inicio;
                (exito, extension, T1 t1, lector) = regla1.Aplica(lector);
                // The end is lector.Posicion, the reader after the last rule, not the last
                // extension's Fin. Example: if regla0 starts at position p and regla1 leaves the
                // reader at q, the extension is (p, q) and the value is (t0, t1).
                if (exito)
                    return (true, new Extension(inicio, lector.Posicion), (t0, t1), lector);
            }
            // Any failure ends up here, and returning p_lector gives back input that earlier rules
            // consumed.
            return (false, default, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    public class SecuenciaProductivas<T0, T1, T2>
        : IReglaProductiva<(T0, T1, T2)>
    {
        private readonly IReglaProductiva<T0> regla0;
        private readonly IReglaProductiva<T1> regla1;
        private readonly IReglaProductiva<T2> regla2;

        public IReglaProductiva<T0> Regla0 => regla0;
        public IReglaProductiva<T1> Regla1 => regla1;
        public IReglaProductiva<T2> Regla2 => regla2;

        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2)
        {
            regla0 = p_regla0;
            regla1 = p_regla1;
            regla2 = p_regla2;
        }

        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

        public (bool, Extension, (T0, T1, T2), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, T0 t0, LectorFuente lector) = regla0.Aplica(p_lector);
            if (exito)
            {
                // The intermediate extensions from regla1 and regla2 are discarded; only this
                // start and the final reader position are used.
                Posicion inicio = extension.Inicio;
                (exito, extension, T1 t1, lector) = regla1.Aplica(lector);
                if (exito)
                {
                    (exito, extension, T2 t2, lector) = regla2.Aplica(lector);
                    if (exito)
                        return (true, new Extension(inicio, lector.Posicion), (t0, t1, t2), lector);
                }
            }
            // A failure in any of the three rules yields the same result, so callers cannot tell
            // which rule stopped the match.
            return (false, default, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    public class SecuenciaProductivas<T0, T1, T2, T3>
        : IReglaProductiva<(T0, T1, T2, T3)>
    {
        private readonly IReglaProductiva<T0> regla0;
        private readonly IReglaProductiva<T1> regla1;
        private readonly IReglaProductiva<T2> regla2;
        private readonly IReglaProductiva<T3> regla3;

        public IReglaProductiva<T0> Regla0 => regla0;
        public IReglaProductiva<T1> Regla1 => regla1;
        public IReglaProductiva<T2> Regla2 => regla2;
        public IReglaProductiva<T3> Regla3 => regla3;

        internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3)
        {
            regla0 = p_regla0;
            regla1 = p_regla1;
            regla2 = p_regla2;
            regla3 = p_regla3;
        }

        public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

        public (bool, Extension, (T0, T1, T2, T3), LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, T0 t0, LectorFuente lector) = regla0.Aplica(p_lector);
            if (exito)
            {
                // The same pattern as the smaller sequences applies, with one more nested step per
                // rule.
                Posicion inicio = extension.Inicio;
                (exito, extension, T1 t1, lector) = regla1.Aplica(lector);
                if (exito)
                {
                    (exito, extension, T2 t2, lector) = regla2.Aplica(lector);
                    if (exito)
                    {
                        (exito, extension, T3 t3, lector) = regla3.Aplica(lector);
                        if (exito)
                            return (true, new Extension(inicio, lector.Posicion), (t0, t1, t2, t3), lector);
                    }
                }
            }
            return (false, default, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }
}
