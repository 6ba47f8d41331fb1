/*
 * Three generic grammar rules, for six, seven and eight parts, match their sub-rules one after
 * another and gather each sub-rule's value into one tuple. Each Aplica passes the reader returned
 * by one sub-rule on to the next. It stops at the first sub-rule that is not accepted and then
 * hands back the reader it was given, so a failed sequence consumes no input. A successful match
 * reports an extent from where the first sub-rule's match begins to the final reader position.
 * Acepta sends visitors to the overload for the concrete class, and they can read the sub-rules
 * through the Regla properties.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	/// <summary>
	/// Matches six productive rules in a fixed order and produces a six-element tuple whose items
	/// follow the order of the constructor arguments.
	/// </summary>
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5> : IReglaProductiva<(T0, T1, T2, T3, T4, T5)>, IRegla
	{
		/// <summary>
		/// Sub-rules in matching order, set once by the constructor and never reassigned.
		/// </summary>
		private readonly IReglaProductiva<T0> regla0;
		private readonly IReglaProductiva<T1> regla1;
		private readonly IReglaProductiva<T2> regla2;
		private readonly IReglaProductiva<T3> regla3;
		private readonly IReglaProductiva<T4> regla4;
		private readonly IReglaProductiva<T5> regla5;
		/// <summary>
		/// Read-only access to each sub-rule, for example for visitors that walk the grammar.
		/// </summary>
		public IReglaProductiva<T0> Regla0 => regla0;
		public IReglaProductiva<T1> Regla1 => regla1;
		public IReglaProductiva<T2> Regla2 => regla2;
		public IReglaProductiva<T3> Regla3 => regla3;
		public IReglaProductiva<T4> Regla4 => regla4;
		public IReglaProductiva<T5> Regla5 => regla5;
		/// <summary>
		/// Internal, so sequences can only be built inside this assembly. The arguments are stored
		/// as given, with no null check.
		/// </summary>
		internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5)
		{
			regla0 = p_regla0;
			regla1 = p_regla1;
			regla2 = p_regla2;
			regla3 = p_regla3;
			regla4 = p_regla4;
			regla5 = p_regla5;
		}

		/// <summary>
		/// The start terminals come from the first sub-rule alone. None of the later sub-rules is
		/// consulted.
		/// </summary>
		public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

		/// <summary>
		/// Returns accepted, extent, value tuple and the reader after the match. On failure the
		/// extent and tuple are default and the reader is p_lector unchanged.
		/// </summary>
		public (bool, Extension, (T0, T1, T2, T3, T4, T5), LectorFuente) Aplica(in LectorFuente p_lector)
		{
			{
				// The first sub-rule reads from the caller's reader. Every later one reads from
				// the reader returned by the rule before it.
				var respuesta = regla0.Aplica(in p_lector);
				// Any rejection returns the original p_lector instead of the advanced reader, so
				// the caller can backtrack and try another alternative from the same position.
				if (!respuesta.aceptado)
					return (false, default, default, p_lector);

				var extension = respuesta.extension;
				var valor0 = respuesta.valor;
				var lector = respuesta.lector;
				{
					var respuesta2 = regla1.Aplica(in lector);
					if (!respuesta2.aceptado)
						return (false, default, default, p_lector);

					// The start of the whole match is the start of the first sub-rule's extent,
					// read only after the second sub-rule is accepted. For example, if the first
					// extent starts at 10 and the last reader ends at 25, the result extent is
					// (10, 25).
					var inicio = extension.Inicio;
					extension = respuesta2.extension;
					var valor1 = respuesta2.valor;
					lector = respuesta2.lector;
					{
						var respuesta3 = regla2.Aplica(in lector);
						if (!respuesta3.aceptado)
							return (false, default, default, p_lector);

						extension = respuesta3.extension;
						var valor2 = respuesta3.valor;
						lector = respuesta3.lector;
						{
							var respuesta4 = regla3.Aplica(in lector);
							if (!respuesta4.aceptado)
								return (false, default, default, p_lector);

							extension = respuesta4.extension;
							var valor3 = respuesta4.valor;
							lector = respuesta4.lector;
							{
								var respuesta5 = regla4.Aplica(in lector);
								if (!respuesta5.aceptado)
									return (false, default, default, p_lector);

								extension = respuesta5.extension;
								var valor4 = respuesta5.valor;
								lector = respuesta5.lector;
								{
									// The last sub-rule decides acceptance. If the third one
									// fails, the result is (false, default, default, p_lector)
									// even though earlier rules matched.
									var respuesta6 = regla5.Aplica(in lector);
									if (!respuesta6.aceptado)
										return (false, default, default, p_lector);

									extension = respuesta6.extension;
									var valor5 = respuesta6.valor;
									lector = respuesta6.lector;
									// The end of the extent is taken from the final reader's
									// position rather than from the last sub-rule's extent.
									return (true, new Extension(inicio, lector.Posicion), (valor0, valor1, valor2, valor3, valor4, valor5), lector);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Double dispatch: passing this lets the visitor pick its overload for this six-part
		/// sequence type.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) => p_visitante.Visita(this, p_parametros);

		(bool, Extension, (T0, T1, T2, T3, T4, T5), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
	}

	/// <summary>
	/// Seven-part version of the same sequence. It keeps the same order, the same failure rules and
	/// the same extent rules, and adds one more sub-rule at the end.
	/// </summary>
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6)>, IRegla
	{
		private readonly IReglaProductiva<T0> regla0;
		private readonly IReglaProductiva<T1> regla1;
		private readonly IReglaProductiva<T2> regla2;
		private readonly IReglaProductiva<T3> regla3;
		private readonly IReglaProductiva<T4> regla4;
		private readonly IReglaProductiva<T5> regla5;
		private readonly IReglaProductiva<T6> regla6;
		public IReglaProductiva<T0> Regla0 => regla0;
		public IReglaProductiva<T1> Regla1 => regla1;
		public IReglaProductiva<T2> Regla2 => regla2;
		public IReglaProductiva<T3> Regla3 => regla3;
		public IReglaProductiva<T4> Regla4 => regla4;
		public IReglaProductiva<T5> Regla5 => regla5;
		public IReglaProductiva<T6> Regla6 => regla6;
		internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6)
		{
			regla0 = p_regla0;
			regla1 = p_regla1;
			regla2 = p_regla2;
			regla3 = p_regla3;
			regla4 = p_regla4;
			regla5 = p_regla5;
			regla6 = p_regla6;
		}

		public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

		/// <summary>
		/// Like the six-part Aplica, but only the seventh sub-rule's reader becomes the returned
		/// one.
		/// </summary>
		public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6), LectorFuente) Aplica(in LectorFuente p_lector)
		{
			{
				var respuesta = regla0.Aplica(in p_lector);
				if (!respuesta.aceptado)
					return (false, default, default, p_lector);

				var extension = respuesta.extension;
				var valor0 = respuesta.valor;
				var lector = respuesta.lector;
				{
					var respuesta2 = regla1.Aplica(in lector);
					if (!respuesta2.aceptado)
						return (false, default, default, p_lector);

					// Start of the reported extent, taken from the first sub-rule's match.
					var inicio = extension.Inicio;
					extension = respuesta2.extension;
					var valor1 = respuesta2.valor;
					lector = respuesta2.lector;
					{
						var respuesta3 = regla2.Aplica(in lector);
						if (!respuesta3.aceptado)
							return (false, default, default, p_lector);

						extension = respuesta3.extension;
						var valor2 = respuesta3.valor;
						lector = respuesta3.lector;
						{
							var respuesta4 = regla3.Aplica(in lector);
							if (!respuesta4.aceptado)
								return (false, default, default, p_lector);

							extension = respuesta4.extension;
							var valor3 = respuesta4.valor;
							lector = respuesta4.lector;
							{
								var respuesta5 = regla4.Aplica(in lector);
								if (!respuesta5.aceptado)
									return (false, default, default, p_lector);

								extension = respuesta5.extension;
								var valor4 = respuesta5.valor;
								lector = respuesta5.lector;
								{
									var respuesta6 = regla5.Aplica(in lector);
									if (!respuesta6.aceptado)
										return (false, default, default, p_lector);

									extension = respuesta6.extension;
									var valor5 = respuesta6.valor;
									lector = respuesta6.lector;
									{
										// Seventh step. If it is rejected, all earlier matches are
										// discarded and the caller's reader is returned.
										var respuesta7 = regla6.Aplica(in lector);
										if (!respuesta7.aceptado)
											return (false, default, default, p_lector);

										extension = respuesta7.extension;
										var valor6 = respuesta7.valor;
										lector = respuesta7.lector;
										// The extent runs from the first match's start to the
										// position after the seventh sub-rule.
										return (true, new Extension(inicio, lector.Posicion), (valor0, valor1, valor2, valor3, valor4, valor5, valor6), lector);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets a visitor pick its overload for the seven-part sequence.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) => p_visitante.Visita(this, p_parametros);

		(bool, Extension, (T0, T1, T2, T3, T4, T5, T6), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
	}

	/// <summary>
	/// Eight-part version, with the largest tuple of the three.
	/// </summary>
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7> : IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7)>, IRegla
	{
		private readonly IReglaProductiva<T0> regla0;
		private readonly IReglaProductiva<T1> regla1;
		private readonly IReglaProductiva<T2> regla2;
		private readonly IReglaProductiva<T3> regla3;
		private readonly IReglaProductiva<T4> regla4;
		private readonly IReglaProductiva<T5> regla5;
		private readonly IReglaProductiva<T6> regla6;
		private readonly IReglaProductiva<T7> regla7;
		public IReglaProductiva<T0> Regla0 => regla0;
		public IReglaProductiva<T1> Regla1 => regla1;
		public IReglaProductiva<T2> Regla2 => regla2;
		public IReglaProductiva<T3> Regla3 => regla3;
		public IReglaProductiva<T4> Regla4 => regla4;
		public IReglaProductiva<T5> Regla5 => regla5;
		public IReglaProductiva<T6> Regla6 => regla6;
		public IReglaProductiva<T7> Regla7 => regla7;
		internal SecuenciaProductivas(IReglaProductiva<T0> p_regla0, IReglaProductiva<T1> p_regla1, IReglaProductiva<T2> p_regla2, IReglaProductiva<T3> p_regla3, IReglaProductiva<T4> p_regla4, IReglaProductiva<T5> p_regla5, IReglaProductiva<T6> p_regla6, IReglaProductiva<T7> p_regla7)
		{
			regla0 = p_regla0;
			regla1 = p_regla1;
			regla2 = p_regla2;
			regla3 = p_regla3;
			regla4 = p_regla4;
			regla5 = p_regla5;
			regla6 = p_regla6;
			regla7 = p_regla7;
		}

		public IEnumerable<ITerminal> Inicio() => regla0.Inicio();

		/// <summary>
		/// Same chaining as the smaller versions. Each reader returned by a sub-rule feeds the
		/// next, and any rejection returns p_lector.
		/// </summary>
		public (bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7), LectorFuente) Aplica(in LectorFuente p_lector)
		{
			{
				var respuesta = regla0.Aplica(in p_lector);
				if (!respuesta.aceptado)
					return (false, default, default, p_lector);

				var extension = respuesta.extension;
				var valor0 = respuesta.valor;
				var lector = respuesta.lector;
				{
					var respuesta2 = regla1.Aplica(in lector);
					if (!respuesta2.aceptado)
						return (false, default, default, p_lector);

					// The start is recorded once here. Later steps only move the reader forward.
					var inicio = extension.Inicio;
					extension = respuesta2.extension;
					var valor1 = respuesta2.valor;
					lector = respuesta2.lector;
					{
						var respuesta3 = regla2.Aplica(in lector);
						if (!respuesta3.aceptado)
							return (false, default, default, p_lector);

						extension = respuesta3.extension;
						var valor2 = respuesta3.valor;
						lector = respuesta3.lector;
						{
							var respuesta4 = regla3.Aplica(in lector);
							if (!respuesta4.aceptado)
								return (false, default, default, p_lector);

							extension = respuesta4.extension;
							var valor3 = respuesta4.valor;
							lector = respuesta4.lector;
							{
								var respuesta5 = regla4.Aplica(in lector);
								if (!respuesta5.aceptado)
									return (false, default, default, p_lector);

								extension = respuesta5.extension;
								var valor4 = respuesta5.valor;
								lector = respuesta5.lector;
								{
									var respuesta6 = regla5.Aplica(in lector);
									if (!respuesta6.aceptado)
										return (false, default, default, p_lector);

									extension = respuesta6.extension;
									var valor5 = respuesta6.valor;
									lector = respuesta6.lector;
									{
										var respuesta7 = regla6.Aplica(in lector);
										if (!respuesta7.aceptado)
											return (false, default, default, p_lector);

										extension = respuesta7.extension;
										var valor6 = respuesta7.valor;
										lector = respuesta7.lector;
										{
											// Final sub-rule. Its returned reader is both the
											// reader that is returned and the source of the
											// extent's end.
											var respuesta8 = regla7.Aplica(in lector);
											if (!respuesta8.aceptado)
												return (false, default, default, p_lector);

											extension = respuesta8.extension;
											var valor7 = respuesta8.valor;
											lector = respuesta8.lector;
											// An eight-element value tuple is stored as a
											// ValueTuple whose eighth item sits in Rest, though
											// Item8 still reads it.
											return (true, new Extension(inicio, lector.Posicion), (valor0, valor1, valor2, valor3, valor4, valor5, valor6, valor7), lector);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets a visitor pick its overload for the eight-part sequence.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) => p_visitante.Visita(this, p_parametros);

		(bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7)>.Aplica(in LectorFuente p_lector) => Aplica(in p_lector);
	}
}
