/*
 * Matches twenty-five productive rules one after another and, when all succeed, yields their
 * values as one 25-element tuple. Aplica passes the reader each rule returns (Item4) on to the
 * next rule, so every rule starts exactly where the previous one stopped. If any rule fails, the
 * whole sequence fails and hands back the reader it was given, so the caller stays at its original
 * position. On success, the Extension runs from where the first match began to the reader's
 * position after the last rule. Inicio asks only the first rule, and Acepta dispatches to a
 * visitor.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
   /// <summary>
   /// Both the IReglaProductiva implementation through the tuple type and the explicit interface
   /// member below route to the same public Aplica, so either call path gives identical results.
   /// </summary>
   public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24> : IReglaProductiva<( T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24)>, IRegla
   {
      /// <summary>
      /// Rules in match order: reglaN runs Nth and fills slot N of the result tuple. They are set
      /// only in the constructor and never replaced.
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
      private readonly IReglaProductiva<T14> regla14;
      private readonly IReglaProductiva<T15> regla15;
      private readonly IReglaProductiva<T16> regla16;
      private readonly IReglaProductiva<T17> regla17;
      private readonly IReglaProductiva<T18> regla18;
      private readonly IReglaProductiva<T19> regla19;
      private readonly IReglaProductiva<T20> regla20;
      private readonly IReglaProductiva<T21> regla21;
      private readonly IReglaProductiva<T22> regla22;
      private readonly IReglaProductiva<T23> regla23;
      private readonly IReglaProductiva<T24> regla24;

      /// <summary>
      /// Read-only access to each rule by its position, matching the order in which Aplica runs
      /// them.
      /// </summary>
      public IReglaProductiva<T0> Regla0=> regla0;
      public IReglaProductiva<T1> Regla1=> regla1;
      public IReglaProductiva<T2> Regla2=> regla2;
      public IReglaProductiva<T3> Regla3=> regla3;
      public IReglaProductiva<T4> Regla4=> regla4;
      public IReglaProductiva<T5> Regla5=> regla5;
      public IReglaProductiva<T6> Regla6=> regla6;
      public IReglaProductiva<T7> Regla7=> regla7;
      public IReglaProductiva<T8> Regla8=> regla8;
      public IReglaProductiva<T9> Regla9=> regla9;
      public IReglaProductiva<T10> Regla10 => regla10;
      public IReglaProductiva<T11> Regla11 => regla11;
      public IReglaProductiva<T12> Regla12 => regla12;
      public IReglaProductiva<T13> Regla13 => regla13;
      public IReglaProductiva<T14> Regla14 => regla14;
      public IReglaProductiva<T15> Regla15 => regla15;
      public IReglaProductiva<T16> Regla16 => regla16;
      public IReglaProductiva<T17> Regla17 => regla17;
      public IReglaProductiva<T18> Regla18 => regla18;
      public IReglaProductiva<T19> Regla19 => regla19;
      public IReglaProductiva<T20> Regla20 => regla20;
      public IReglaProductiva<T21> Regla21 => regla21;
      public IReglaProductiva<T22> Regla22 => regla22;
      public IReglaProductiva<T23> Regla23 => regla23;
      public IReglaProductiva<T24> Regla24 => regla24;

      /// <summary>
      /// Arguments are stored by position, so the order of arguments fixes both the matching order
      /// and which tuple slot each value lands in. Swapping two arguments of the same type would
      /// compile but would match in a different order.
      /// </summary>
      internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17, IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19, IReglaProductiva<T20> p_regla20, IReglaProductiva<T21> p_regla21, IReglaProductiva<T22> p_regla22, IReglaProductiva<T23> p_regla23, IReglaProductiva<T24> p_regla24)
      {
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
         regla14 = p_regla14;
         regla15 = p_regla15;
         regla16 = p_regla16;
         regla17 = p_regla17;
         regla18 = p_regla18;
         regla19 = p_regla19;
         regla20 = p_regla20;
         regla21 = p_regla21;
         regla22 = p_regla22;
         regla23 = p_regla23;
         regla24 = p_regla24;
      }

      /// <summary>
      /// Only the first rule's start terminals are reported, since the first rule is the only one
      /// applied to the reader the caller passes in.
      /// </summary>
      public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

      /// <summary>
      /// Result fields are success flag, covered span, the twenty-five values in rule order, and
      /// the reader after the match. On failure, the reader returned is p_lector itself.
      /// </summary>
      public (bool,Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24),LectorFuente) Aplica(in LectorFuente p_lector)
      {
         // The first rule reads from the caller's reader; every later rule reads from its
         // predecessor's returned reader instead.
         var primero= regla0.Aplica(p_lector);

         // Failure at the first step returns default span and values together with the untouched
         // input reader.
         if (!primero.Item1)
            return (false, default, default, p_lector);

         // The start is taken from the first match's span because only the end position is read
         // later, from the final reader. Later spans are never consulted.
         Posicion inicio = primero.Item2.Inicio;

         // Chaining starts here: each step applies rule N to the reader produced by rule N-1.
         var segundo = regla1.Aplica(primero.Item4);

         // Returning p_lector rather than primero.Item4 discards what rule 0 consumed. The same
         // holds at every later failure, so a failure at step 24 also rewinds the whole sequence.
         if (!segundo.Item1)
            return (false, default, default, p_lector);

         var tercero = regla2.Aplica(segundo.Item4);

         if (!tercero.Item1)
            return (false, default, default, p_lector);

         var cuarto = regla3.Aplica(tercero.Item4);

         if (!cuarto.Item1)
            return (false, default, default, p_lector);

         var quinto = regla4.Aplica(cuarto.Item4);

         if (!quinto.Item1)
            return (false, default, default, p_lector);

         var sexto = regla5.Aplica(quinto.Item4);

         if (!sexto.Item1)
            return (false, default, default, p_lector);

         var septimo = regla6.Aplica(sexto.Item4);

         if (!septimo.Item1)
            return (false, default, default, p_lector);

         var octavo = regla7.Aplica(septimo.Item4);

         if (!octavo.Item1)
            return (false, default, default, p_lector);

         var noveno = regla8.Aplica(octavo.Item4);

         if (!noveno.Item1)
            return (false, default, default, p_lector);

         var decimo = regla9.Aplica(noveno.Item4);

         if (!decimo.Item1)
            return (false, default, default, p_lector);

         // Nothing is built until the end, so each step keeps its full result alive in a local
         // until the final tuple is assembled.
         var onceavo = regla10.Aplica(decimo.Item4);

         if (!onceavo.Item1)
            return (false, default, default, p_lector);

         var doceavo = regla11.Aplica(onceavo.Item4);

         if (!doceavo.Item1)
            return (false, default, default, p_lector);

         var treceavo = regla12.Aplica(doceavo.Item4);

         if (!treceavo.Item1)
            return (false, default, default, p_lector);

         var catorceavo = regla13.Aplica(treceavo.Item4);

         if (!catorceavo.Item1)
            return (false, default, default, p_lector);

         var quinceavo = regla14.Aplica(catorceavo.Item4);

         if (!quinceavo.Item1)
            return (false, default, default, p_lector);

         var dieciseisavo = regla15.Aplica(quinceavo.Item4);

         if (!dieciseisavo.Item1)
            return (false, default, default, p_lector);

         var diecisieteavo = regla16.Aplica(dieciseisavo.Item4);

         if (!diecisieteavo.Item1)
            return (false, default, default, p_lector);

         var dieciochoavo = regla17.Aplica(diecisieteavo.Item4);

         if (!dieciochoavo.Item1)
            return (false, default, default, p_lector);

         var diecinueveavo = regla18.Aplica(dieciochoavo.Item4);

         if (!diecinueveavo.Item1)
            return (false, default, default, p_lector);

         var veinteavo = regla19.Aplica(diecinueveavo.Item4);

         if (!veinteavo.Item1)
            return (false, default, default, p_lector);

         var veintiunavo = regla20.Aplica(veinteavo.Item4);

         if (!veintiunavo.Item1)
            return (false, default, default, p_lector);

         var veintidosavo = regla21.Aplica(veintiunavo.Item4);

         if (!veintidosavo.Item1)
            return (false, default, default, p_lector);

         var veintitresavo = regla22.Aplica(veintidosavo.Item4);

         if (!veintitresavo.Item1)
            return (false, default, default, p_lector);

         var veinticuatroavo = regla23.Aplica(veintitresavo.Item4);

         if (!veinticuatroavo.Item1)
            return (false, default, default, p_lector);

         // The reader returned by this last rule becomes both the end of the span and the reader
         // handed back to the caller.
         var veinticincoavo= regla24.Aplica(veinticuatroavo.Item4);

         // Even at this last step, failure returns the original reader and not the reader left by
         // the twenty-four rules that had matched.
         if (!veinticincoavo.Item1)
            return (false, default, default, p_lector);

         // For example, if rule 0 matched starting at position 10 and the reader after rule 24
         // sits at 57, the Extension is built from 10 and 57. Each ItemN3 supplies the value of
         // the rule at that position, in order.
         return (true, new Extension(inicio, veinticincoavo.Item4.Posicion), (primero.Item3, segundo.Item3, tercero.Item3, cuarto.Item3, quinto.Item3, sexto.Item3, septimo.Item3, octavo.Item3, noveno.Item3, decimo.Item3, onceavo.Item3, doceavo.Item3, treceavo.Item3, catorceavo.Item3, quinceavo.Item3, dieciseisavo.Item3, diecisieteavo.Item3, dieciochoavo.Item3, diecinueveavo.Item3, veinteavo.Item3, veintiunavo.Item3, veintidosavo.Item3, veintitresavo.Item3, veinticuatroavo.Item3, veinticincoavo.Item3), veinticincoavo.Item4);
      }

      /// <summary>
      /// Double dispatch: the visitor gets this instance typed as this exact generic class, plus
      /// the caller's parameters, and its result is returned unchanged.
      /// </summary>
      public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
      {
         // Passing this, rather than a rule or a value, lets the visitor reach the individual
         // rules through the Regla properties.
         return p_visitante.Visita(this, p_parametros);
      }

      (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24)>.Aplica(in LectorFuente p_lector)=> Aplica(p_lector);
   }
}
