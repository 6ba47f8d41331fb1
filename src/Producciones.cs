/*
 * Adapters that wrap an inner grammar rule and turn the value it yields into a value of type U by
 * calling a stored function. Aplica runs the inner rule on the given reader. On acceptance it
 * unpacks the inner tuple into separate arguments for the function and returns the inner extension
 * and the advanced reader; on rejection it returns default(U) and the caller's original reader.
 * Inicio forwards the inner rule's start terminals, and Acepta hands the object to the visitor
 * overload whose type arguments match the class. ProduccionSinExtension variants call the function
 * with the tuple items alone, while Produccion variants pass the Extension as the first argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	/// <summary>
	/// Fourteen-item variant that builds U from the tuple items only, so the function never sees
	/// the matched extension.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> : IReglaProductiva<U>
	{
		/// <summary>
		/// Inner rule whose accepted value is the fourteen-item tuple; every call to this adapter
		/// goes through it.
		/// </summary>
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13)> productiva;
		/// <summary>
		/// Receives the tuple items in order, Item1 as T0 through Item14 as T13, and returns the
		/// final value.
		/// </summary>
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, U> func;

		/// <summary>
		/// Both arguments are stored as given without checks, so a null rule or function only
		/// throws once Inicio or Aplica is first called.
		/// </summary>
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		/// <summary>
		/// The adapter consumes no input of its own, so the set of starting terminals is exactly
		/// the inner rule's.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		/// <summary>
		/// The function runs only after the inner rule accepts, so it never sees a partial or
		/// default tuple.
		/// </summary>
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// On rejection the caller's reader is returned rather than resultado.lector, leaving
			// the position where this rule began so an alternative can be tried from the same
			// place; the inner extension is still passed on.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6, resultado.valor.Item7, resultado.valor.Item8, resultado.valor.Item9, resultado.valor.Item10, resultado.valor.Item11, resultado.valor.Item12, resultado.valor.Item13, resultado.valor.Item14), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		/// <summary>
		/// Double dispatch: the generic arguments pick the visitor overload for a fourteen-item
		/// production without downcasting, and the visitor's result is returned unchanged.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(this, p_parametros);
		}
	}
	/// <summary>
	/// Fifteen-item counterpart of the class above; it follows the same accept and reject rules,
	/// with the tuple's Item15 passed as the T14 argument.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> : IReglaProductiva<U>
	{
		/// <summary>
		/// Inner rule yielding a fifteen-item tuple. C# stores items past the seventh in a nested
		/// Rest tuple, but ItemN names still reach them directly.
		/// </summary>
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14)> productiva;
		/// <summary>
		/// Called with Item1 through Item15 in declaration order; no extension argument is
		/// supplied.
		/// </summary>
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, U> func;


		/// <summary>
		/// Stores the rule and function unchecked; a null fails only at the first Inicio or Aplica
		/// call.
		/// </summary>
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		/// <summary>
		/// Start terminals come straight from the inner rule, because this wrapper adds no tokens.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		/// <summary>
		/// The function runs only when the inner rule accepts; otherwise default(U) is returned
		/// with the original reader.
		/// </summary>
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// For example, if the inner rule accepts with valor (1, 2, ..., 15), func receives 1
			// through 15 as its fifteen arguments and the reader advanced by the inner rule is
			// returned.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6, resultado.valor.Item7, resultado.valor.Item8, resultado.valor.Item9, resultado.valor.Item10, resultado.valor.Item11, resultado.valor.Item12, resultado.valor.Item13, resultado.valor.Item14, resultado.valor.Item15), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		/// <summary>
		/// Selects the visitor overload taking sixteen type arguments, U followed by T0 through
		/// T14.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(this, p_parametros);
		}
	}

	/// <summary>
	/// Single-value variant: the inner value is passed whole rather than unpacked, so T may itself
	/// be a tuple or any other type.
	/// </summary>
	public class Produccion<U, T> : IReglaProductiva<U>
	{
		/// <summary>
		/// Inner rule whose accepted value of type T becomes the function's second argument.
		/// </summary>
		private readonly IReglaProductiva<T> productiva;
		/// <summary>
		/// Receives the inner rule's extension first, then its value.
		/// </summary>
		private readonly Func<Extension, T, U> func;

		/// <summary>
		/// Stores both arguments as given, without validation.
		/// </summary>
		public Produccion(IReglaProductiva<T> p_productiva, Func<Extension, T, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		/// <summary>
		/// Forwards the inner rule's start terminals unchanged.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// The same extension is both passed to func and returned, so the built value and the
			// result report the same span; on rejection the caller's reader is handed back so it
			// can retry from the same position.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		/// <summary>
		/// Dispatches to the two-type-argument visitor overload, U and T.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T>(this, p_parametros);
		}
	}
	/// <summary>
	/// Two-item variant; with valor (3, "x") an accepted match calls func(extension, 3, "x").
	/// </summary>
	public class Produccion<U, T0, T1> : IReglaProductiva<U>
	{
		private readonly IReglaProductiva<(T0, T1)> productiva;
		private readonly Func<Extension, T0, T1, U> func;

		/// <summary>
		/// Arguments are stored unchecked.
		/// </summary>
		public Produccion(IReglaProductiva<(T0, T1)> p_productiva, Func<Extension, T0, T1, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		/// <summary>
		/// Inicio is the inner rule's set, since nothing is read before it.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// Item1 and Item2 map to T0 and T1 in that order, with the extension first.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		/// <summary>
		/// Chooses the visitor overload with U, T0 and T1.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1>(this, p_parametros);
		}
	}
	/// <summary>
	/// Three-item variant; the function gets the extension followed by the three tuple items.
	/// </summary>
	public class Produccion<U, T0, T1, T2> : IReglaProductiva<U>
	{

		private readonly IReglaProductiva<(T0, T1, T2)> productiva;
		private readonly Func<Extension, T0, T1, T2, U> func;


		/// <summary>
		/// Stores the rule and function as given.
		/// </summary>
		public Produccion(IReglaProductiva<(T0, T1, T2)> p_productiva, Func<Extension, T0, T1, T2, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// On rejection the caller's reader, not the inner one, is returned so the position
			// does not move.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		/// <summary>
		/// Visitor overload chosen by U, T0, T1 and T2.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2>(this, p_parametros);
		}
	}
	/// <summary>
	/// Four-item variant with the extension as the function's first argument.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3> : IReglaProductiva<U>
	{

		private readonly IReglaProductiva<(T0, T1, T2, T3)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3)> p_productiva, Func<Extension, T0, T1, T2, T3, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// Items map in order: Item1 to T0 through Item4 to T3.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		/// <summary>
		/// Dispatches with five type arguments, U plus four item types.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3>(this, p_parametros);
		}
	}
	/// <summary>
	/// Five-item variant, built on the same accept and reject rules as the other adapters.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3, T4> : IReglaProductiva<U>
	{

		private readonly IReglaProductiva<(T0, T1, T2, T3, T4)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, T4, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4)> p_productiva, Func<Extension, T0, T1, T2, T3, T4, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// The function is only invoked when the inner rule accepts.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4>(this, p_parametros);
		}
	}
	/// <summary>
	/// Six-item variant taking the extension and six tuple items.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3, T4, T5> : IReglaProductiva<U>
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, T4, T5, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5)> p_productiva, Func<Extension, T0, T1, T2, T3, T4, T5, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// Extension first, then Item1 through Item6 in order.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5>(this, p_parametros);
		}
	}
	/// <summary>
	/// Seven-item variant, the largest whose tuple fits in one ValueTuple without a nested Rest.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3, T4, T5, T6> : IReglaProductiva<U>
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6)> p_productiva, Func<Extension, T0, T1, T2, T3, T4, T5, T6, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// On failure default(U) is returned with the original reader.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6, resultado.valor.Item7), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6>(this, p_parametros);
		}
	}
	/// <summary>
	/// Eight-item variant; Item8 is stored by C# in a nested Rest tuple but is still read by name.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7> : IReglaProductiva<U>
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7)> p_productiva, Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// The function receives nine arguments: the extension and eight items.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6, resultado.valor.Item7, resultado.valor.Item8), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7>(this, p_parametros);
		}
	}
	/// <summary>
	/// Nine-item variant.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8> : IReglaProductiva<U>
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8)> p_productiva, Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// Item9 is passed as the T8 argument, after the extension and Item1 through Item8.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6, resultado.valor.Item7, resultado.valor.Item8, resultado.valor.Item9), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8>(this, p_parametros);
		}
	}
	/// <summary>
	/// Ten-item variant.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> : IReglaProductiva<U>
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9)> p_productiva, Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// Ten items follow the extension in the call.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6, resultado.valor.Item7, resultado.valor.Item8, resultado.valor.Item9, resultado.valor.Item10), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(this, p_parametros);
		}
	}
	/// <summary>
	/// Eleven-item variant, the largest Produccion here. Func allows at most sixteen inputs, and
	/// the extension takes one of them.
	/// </summary>
	public class Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> : IReglaProductiva<U>
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10)> productiva;
		private readonly Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, U> func;

		public Produccion(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10)> p_productiva, Func<Extension, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, U> p_func) {
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public System.Collections.Generic.IEnumerable<ITerminal> Inicio() => productiva.Inicio();
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector) {
			var resultado = productiva.Aplica(in p_lector);
			// The extension comes first, then Item1 through Item11 in order; on rejection the
			// original reader is returned.
			if (resultado.aceptado)
				return (true, resultado.extension, func(resultado.extension, resultado.valor.Item1, resultado.valor.Item2, resultado.valor.Item3, resultado.valor.Item4, resultado.valor.Item5, resultado.valor.Item6, resultado.valor.Item7, resultado.valor.Item8, resultado.valor.Item9, resultado.valor.Item10, resultado.valor.Item11), resultado.lector);
			else
				return (false, resultado.extension, default(U), p_lector);
		}

		/// <summary>
		/// Dispatches to the visitor overload taking U and eleven item types.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros) {
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(this, p_parametros);
		}

	}
}
