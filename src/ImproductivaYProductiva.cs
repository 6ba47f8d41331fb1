/*
 * Combines two grammar rules in sequence. In two of the classes, one rule yields no value
 * (improductiva) and the other yields a T; in the third, neither rule yields a value. Each Aplica
 * runs the first rule on the given reader and passes the reader it returns to the second rule. It
 * succeeds only if both rules succeed. On any failure it returns the reader it was given, so no
 * input is left consumed. Inicio reports the first rule's start terminals, and Acepta hands the
 * node to a visitor by its concrete type.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
    public class ImproductivaYProductiva<T>
        : IReglaProductiva<T>
    {
        private readonly IReglaImproductiva improductiva;
        private readonly IReglaProductiva<T> productiva;

        public IReglaImproductiva Improductiva => improductiva;
        public IReglaProductiva<T> Productiva => productiva;
        

        public ImproductivaYProductiva(IReglaImproductiva p_improductiva, IReglaProductiva<T> p_productiva)
        {
            improductiva = p_improductiva;
            productiva = p_productiva;
        }

        /// <summary>
        /// The start-terminal set comes from the value-less rule, because it is the one applied
        /// first.
        /// </summary>
        public IEnumerable<ITerminal> Inicio() => improductiva.Inicio();

        public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, LectorFuente lector) = improductiva.Aplica(p_lector);
            // The productive rule starts from the reader left by the value-less rule, not from
            // p_lector.
            if (exito)
            {
                (bool exito0, Extension extension0, T t, LectorFuente lector0) = productiva.Aplica(lector);
                // The result carries only the productive rule's extension and value, so extension0
                // does not include the span matched by the value-less prefix.
                if (exito0)
                    return (true, extension0, t, lector0);
            }
            // Either rule failed; returning p_lector instead of an advanced reader gives back
            // whatever the first rule consumed.
            return (false, default, default, p_lector);
        }

        /// <summary>
        /// Double dispatch: the compiler selects the Visita overload for this concrete class, so
        /// each rule type needs its own visitor case.
        /// </summary>
        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    public class ProductivaEImproductiva<T>
        : IReglaProductiva<T>
    {
        private readonly IReglaProductiva<T> productiva;
        private readonly IReglaImproductiva improductiva;


        public IReglaProductiva<T> Productiva => productiva;
        public IReglaImproductiva Improductiva => improductiva;

        public ProductivaEImproductiva(IReglaProductiva<T> p_productiva, IReglaImproductiva p_improductiva)
        {
            productiva = p_productiva;
            improductiva = p_improductiva;
        }

        public IEnumerable<ITerminal> Inicio() => productiva.Inicio();

        public (bool, Extension, T, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, T t, LectorFuente lector) = productiva.Aplica(p_lector);
            if (exito)
            {
                // The start is saved here because the next line overwrites extension with the
                // value-less rule's span.
                Posicion inicio = extension.Inicio;
                (exito, extension, lector) = improductiva.Aplica(lector);
                if (exito)
                {
                    Posicion fin = extension.Fin;
                    // The combined span runs from the productive rule's start to the trailing
                    // rule's end, while t still comes only from the productive rule.
                    return (true, new Extension(inicio, fin), t, lector);
                }
            }
            return (false, default, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
            => p_visitante.Visita(this, p_parametros);
    }

    public class ImproductivaEImproductiva
        : IReglaImproductiva
    {
        private readonly IReglaImproductiva improductiva0;
        private readonly IReglaImproductiva improductiva1;

        public IReglaImproductiva Improductiva0 => improductiva0;
        public IReglaImproductiva Improductiva1 => improductiva1;

        public ImproductivaEImproductiva(IReglaImproductiva p_improductiva0, IReglaImproductiva p_improductiva1)
        {
            improductiva0 = p_improductiva0;
            improductiva1 = p_improductiva1;
        }

        public IEnumerable<ITerminal> Inicio() => improductiva0.Inicio();

        public (bool, Extension, LectorFuente) Aplica(in LectorFuente p_lector)
        {
            (bool exito, Extension extension, LectorFuente lector) = improductiva0.Aplica(p_lector);
            if (exito)
            {
                // The start is saved before the second rule reassigns extension.
                Posicion inicio = extension.Inicio;
                (exito, extension, lector) = improductiva1.Aplica(lector);
                if (exito)
                {
                    Posicion fin = extension.Fin;
                    // The span runs from the first rule's start to the second rule's end.
                    return (true, new Extension(inicio, fin), lector);
                }
            }
            return (false, default, p_lector);
        }

        public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
           => p_visitante.Visita(this, p_parametros);
    }
}
