/*
 * Combines twenty grammar rules into one rule that must match all of them in order, and yields
 * their twenty results as one tuple. Each rule starts from the reader state that the previous rule
 * returned. If any rule fails, the whole sequence fails and returns the caller's original reader,
 * so no input counts as consumed. The reported extension runs from where the first rule's match
 * began to the position the last rule left. Start terminals come from the first rule alone, and
 * visitors are sent back to this instance through Acepta.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
		/// <summary>
		/// Each type parameter Tn is the result type of the nth component rule, and element n of
		/// the produced tuple holds that rule's result.
		/// </summary>
		public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19)>
		{
				/// <summary>
				/// The twenty rule fields are set once in the constructor, stored as given, and
				/// exposed through read-only properties so visitors can inspect the parts of the
				/// sequence.
				/// </summary>
				private readonly IReglaProductiva<T0> regla0;	public IReglaProductiva<T0> Regla0 => regla0;
				private readonly IReglaProductiva<T1> regla1;	public IReglaProductiva<T1> Regla1 => regla1;
				private readonly IReglaProductiva<T2> regla2;	public IReglaProductiva<T2> Regla2 => regla2;
				private readonly IReglaProductiva<T3> regla3;	public IReglaProductiva<T3> Regla3 => regla3;
				private readonly IReglaProductiva<T4> regla4;	public IReglaProductiva<T4> Regla4 => regla4;
				private readonly IReglaProductiva<T5> regla5;	public IReglaProductiva<T5> Regla5 => regla5;
				private readonly IReglaProductiva<T6> regla6;	public IReglaProductiva<T6> Regla6 => regla6;
				private readonly IReglaProductiva<T7> regla7;	public IReglaProductiva<T7> Regla7 => regla7;
				private readonly IReglaProductiva<T8> regla8;	public IReglaProductiva<T8> Regla8 => regla8;
				private readonly IReglaProductiva<T9> regla9;	public IReglaProductiva<T9> Regla9 => regla9;
				private readonly IReglaProductiva<T10> regla10;	public IReglaProductiva<T10> Regla10 => regla10;
				private readonly IReglaProductiva<T11> regla11;	public IReglaProductiva<T11> Regla11 => regla11;
				private readonly IReglaProductiva<T12> regla12;	public IReglaProductiva<T12> Regla12 => regla12;
				private readonly IReglaProductiva<T13> regla13;	public IReglaProductiva<T13> Regla13 => regla13;
				private readonly IReglaProductiva<T14> regla14;	public IReglaProductiva<T14> Regla14 => regla14;
				private readonly IReglaProductiva<T15> regla15;	public IReglaProductiva<T15> Regla15 => regla15;
				private readonly IReglaProductiva<T16> regla16;	public IReglaProductiva<T16> Regla16 => regla16;
				private readonly IReglaProductiva<T17> regla17;	public IReglaProductiva<T17> Regla17 => regla17;
				private readonly IReglaProductiva<T18> regla18;	public IReglaProductiva<T18> Regla18 => regla18;
				private readonly IReglaProductiva<T19> regla19;	public IReglaProductiva<T19> Regla19 => regla19;

				/// <summary>
				/// The constructor is internal, so instances are only built inside this assembly.
				/// The argument order fixes the matching order: p_regla0 is tried first and
				/// p_regla19 last.
				/// </summary>
				internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7, IReglaProductiva<T8> p_regla8, IReglaProductiva<T9> p_regla9, IReglaProductiva<T10> p_regla10, IReglaProductiva<T11> p_regla11, IReglaProductiva<T12> p_regla12, IReglaProductiva<T13> p_regla13, IReglaProductiva<T14> p_regla14, IReglaProductiva<T15> p_regla15, IReglaProductiva<T16> p_regla16, IReglaProductiva<T17> p_regla17, IReglaProductiva<T18> p_regla18, IReglaProductiva<T19> p_regla19)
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
				}

				/// <summary>
				/// Only the first rule is asked for start terminals. The remaining nineteen rules
				/// are not consulted here.
				/// </summary>
				public IEnumerable<ITerminal> Inicio() => regla0.Inicio();
				public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19), LectorFuente) Aplica(in LectorFuente p_lector)
				{
						// The first rule reads from the caller's reader. The `in` modifier passes
						// it by read-only reference, so the caller's reader is never replaced,
						// whatever happens later in the chain.
						var (aplica0, extension0, resultado0, lector0) = regla0.Aplica(p_lector);
						// On failure the method returns default extension and result values, so
						// callers must check the boolean before using them.
						if (!aplica0) return (false, default, default, p_lector);

						// The overall start is taken from the first match's own extension rather
						// than from p_lector's position.
						var inicioTotal = extension0.Inicio;
						// Each later rule is given the reader returned by the rule before it, so
						// matches are contiguous in the order the rules were given. For example,
						// regla1 reads from lector0 and regla2 reads from lector1.
						var (aplica1, extension1, resultado1, lector1) = regla1.Aplica(lector0);
						// A failure at any step returns p_lector, not the partially advanced
						// reader, and discards the results already obtained. A sequence that fails
						// at rule 7 therefore leaves the caller exactly where it started.
						if (!aplica1) return (false, default, default, p_lector);
						var (aplica2, extension2, resultado2, lector2) = regla2.Aplica(lector1);
						if (!aplica2) return (false, default, default, p_lector);
						var (aplica3, extension3, resultado3, lector3) = regla3.Aplica(lector2);
						if (!aplica3) return (false, default, default, p_lector);
						var (aplica4, extension4, resultado4, lector4) = regla4.Aplica(lector3);
						if (!aplica4) return (false, default, default, p_lector);
						var (aplica5, extension5, resultado5, lector5) = regla5.Aplica(lector4);
						if (!aplica5) return (false, default, default, p_lector);
						var (aplica6, extension6, resultado6, lector6) = regla6.Aplica(lector5);
						if (!aplica6) return (false, default, default, p_lector);
						var (aplica7, extension7, resultado7, lector7) = regla7.Aplica(lector6);
						if (!aplica7) return (false, default, default, p_lector);
						var (aplica8, extension8, resultado8, lector8) = regla8.Aplica(lector7);
						if (!aplica8) return (false, default, default, p_lector);
						var (aplica9, extension9, resultado9, lector9) = regla9.Aplica(lector8);
						if (!aplica9) return (false, default, default, p_lector);
						var (aplica10, extension10, resultado10, lector10) = regla10.Aplica(lector9);
						if (!aplica10) return (false, default, default, p_lector);
						var (aplica11, extension11, resultado11, lector11) = regla11.Aplica(lector10);
						if (!aplica11) return (false, default, default, p_lector);
						var (aplica12, extension12, resultado12, lector12) = regla12.Aplica(lector11);
						if (!aplica12) return (false, default, default, p_lector);
						var (aplica13, extension13, resultado13, lector13) = regla13.Aplica(lector12);
						if (!aplica13) return (false, default, default, p_lector);
						var (aplica14, extension14, resultado14, lector14) = regla14.Aplica(lector13);
						if (!aplica14) return (false, default, default, p_lector);
						var (aplica15, extension15, resultado15, lector15) = regla15.Aplica(lector14);
						if (!aplica15) return (false, default, default, p_lector);
						var (aplica16, extension16, resultado16, lector16) = regla16.Aplica(lector15);
						if (!aplica16) return (false, default, default, p_lector);
						var (aplica17, extension17, resultado17, lector17) = regla17.Aplica(lector16);
						if (!aplica17) return (false, default, default, p_lector);
						var (aplica18, extension18, resultado18, lector18) = regla18.Aplica(lector17);
						if (!aplica18) return (false, default, default, p_lector);
						var (aplica19, extension19, resultado19, lector19) = regla19.Aplica(lector18);
						if (!aplica19) return (false, default, default, p_lector);

						// The per-rule extensions after the first are not combined. The total span
						// is simply inicioTotal up to lector19.Posicion. If the first match began
						// at 4 and the last rule left the reader at 30, the extension is (4, 30).
						// The returned reader is lector19, so the caller continues after the whole
						// sequence.
						return (true, new Extension(inicioTotal, lector19.Posicion), (resultado0, resultado1, resultado2, resultado3, resultado4, resultado5, resultado6, resultado7, resultado8, resultado9, resultado10, resultado11, resultado12, resultado13, resultado14, resultado15, resultado16, resultado17, resultado18, resultado19), lector19);
				}

				(bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);

				/// <summary>
				/// Double dispatch: the visitor's Visita overload is picked by the static type of
				/// this, the twenty-rule sequence. Whatever the visitor returns is passed straight
				/// back to the caller.
				/// </summary>
				public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
				{
						return p_visitante.Visita(this, p_parametros);
				}
		}
}
