/*
 * Wraps a productive rule whose value is a single item or a tuple of 2 to 13 items, and turns a
 * successful match into one value of type U by passing the items to a stored function as separate
 * arguments. Each arity is its own class with the same shape. Inicio and the end reader come
 * straight from the inner rule. Aplica runs the inner rule once and transforms only a success.
 * Acepta routes the visitor to the Visita overload whose type arguments match the arity. The
 * wrapped rule and function are fixed at construction and never change.
 */
namespace Dalveto.Gramatica
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Single-value form: the inner rule yields one T, and func maps it to U, so no tuple unpacking
	/// is needed.
	/// </summary>
	public class ProduccionSinExtension<U, T> : IReglaProductiva<U>, IRegla
	{
		/// <summary>
		/// Rule matched first; its success flag, extension and end reader decide this wrapper's
		/// result.
		/// </summary>
		private readonly IReglaProductiva<T> productiva;
		/// <summary>
		/// Called only after a successful inner match, never with the default value of a failed
		/// one; the constructor does not check for null, so a null func throws
		/// NullReferenceException at the first success.
		/// </summary>
		private readonly Func<T, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<T> p_productiva, Func<T, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		/// <summary>
		/// The wrapper reads no input of its own, so the terminals that can start it are exactly
		/// those of the inner rule.
		/// </summary>
		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		/// <summary>
		/// Runs the inner rule once from p_lector and, on success, returns the inner extension and
		/// end reader with func's value in place of T; for example, an inner value "42" and func s
		/// =&gt; s.Length yield (true, extension, 2, lector_final).
		/// </summary>
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, T t, LectorFuente lector_final) = productiva.Aplica(p_lector);
			
			if (aplica)
				return (true, extension, this.func.Invoke(t), lector_final);

			// On failure this arity reports Extension.Ninguna and default(U), and returns the
			// reader it was given so a caller can try another rule from the same point.
			return (false, Extension.Ninguna, default(U), p_lector);
		}

		/// <summary>
		/// Double dispatch: the type arguments U and T pick the visitor's Visita overload, and
		/// whatever it returns is passed back unchanged.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T>(this, p_parametros);
		}
	}

	/// <summary>
	/// Two-item form: the inner rule yields a pair, which Aplica splits so func receives T0 and T1
	/// as separate arguments.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1)> productiva;
		private readonly Func<T0, T1, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1)> p_productiva, Func<T0, T1, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1) = tupla;
			
			// The pair is unpacked before this test, but its parts reach func only on success; for
			// example, an inner pair ("3", "4") with (a, b) => a + b gives U = "34".
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1), lector_final);

			// Unlike the one-item form, failure here passes through the inner rule's extension
			// rather than Extension.Ninguna, while still returning default(U) and the starting
			// reader.
			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			// Selects the Visita overload with type arguments U, T0 and T1.
			return p_visitante.Visita<U, T0, T1>(this, p_parametros);
		}
	}

	/// <summary>
	/// Three-item form; same flow as the two-item form, with the inner tuple and func carrying T0,
	/// T1 and T2.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2)> productiva;
		private readonly Func<T0, T1, T2, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2)> p_productiva, Func<T0, T1, T2, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2) = tupla;
			
			// On success the reader after the match is returned, so the caller resumes after
			// everything the inner rule consumed.
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			// The visitor receives this instance along with all four type arguments, so each arity
			// reaches its own overload.
			return p_visitante.Visita<U, T0, T1, T2>(this, p_parametros);
		}
	}

	/// <summary>
	/// Four-item form: func takes T0 to T3, read from a four-element inner tuple.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3)> productiva;
		private readonly Func<T0, T1, T2, T3, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3)> p_productiva, Func<T0, T1, T2, T3, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		/// <summary>
		/// This class keeps no cache, so each call runs the inner rule again from the given reader.
		/// </summary>
		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3) = tupla;
			
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3), lector_final);

			// Failure result: default(U), the inner extension and the unchanged p_lector.
			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T0, T1, T2, T3>(this, p_parametros);
		}
	}

	/// <summary>
	/// Five-item form, with func taking T0 to T4.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4> : IReglaProductiva<U>, IRegla
	{
		/// <summary>
		/// Both fields are readonly, so an instance matches with the same rule and function for its
		/// whole life.
		/// </summary>
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4)> p_productiva, Func<T0, T1, T2, T3, T4, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4) = tupla;
			
			// The value func returns is not checked; a null U from it still counts as a successful
			// match.
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			// Routes to the Visita overload with U and T0 to T4.
			return p_visitante.Visita<U, T0, T1, T2, T3, T4>(this, p_parametros);
		}
	}

	/// <summary>
	/// Six-item form; func takes T0 to T5.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5)> p_productiva, Func<T0, T1, T2, T3, T4, T5, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5) = tupla;
			
			// Exceptions thrown by func are not caught here and leave Aplica without a result.
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5>(this, p_parametros);
		}
	}

	/// <summary>
	/// Seven-item form, the largest whose inner tuple fits a single ValueTuple without a nested
	/// rest element.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5, T6) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6) = tupla;
			
			// The seven parts are passed by position, so their order in the inner tuple must match
			// the order of func's parameters.
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5, t6), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6>(this, p_parametros);
		}
	}

	/// <summary>
	/// Eight-item form: C# stores an eight-element tuple as a ValueTuple whose last field nests the
	/// eighth item, but the deconstruction in Aplica flattens it, so func still sees T0 to T7 as
	/// eight arguments.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5, T6, T7) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7) = tupla;
			
			// Only on this branch is func invoked; the false branch below builds its result
			// without it.
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5, t6, t7), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7>(this, p_parametros);
		}
	}

	/// <summary>
	/// Nine-item form, with func taking T0 to T8.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8) = tupla;
			
			// For example, nine one-letter strings "a" to "i" with a func that concatenates its
			// arguments yield U = "abcdefghi".
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5, t6, t7, t8), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8>(this, p_parametros);
		}
	}

	/// <summary>
	/// Ten-item form; func takes T0 to T9.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9) = tupla;
			
			// The end reader is returned only with true, so a false result never moves the
			// caller's reader.
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5, t6, t7, t8, t9), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(this, p_parametros);
		}
	}

	/// <summary>
	/// Eleven-item form; func takes T0 to T10.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10) = tupla;
			
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5, t6, t7, t8, t9, t10), lector_final);

			// As in the other multi-item forms, the inner extension is kept even when the match
			// fails.
			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(this, p_parametros);
		}
	}

	/// <summary>
	/// Twelve-item form; func takes T0 to T11.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11) = tupla;
			
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			// The type arguments name U first and then the twelve item types, in the order of the
			// inner tuple.
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(this, p_parametros);
		}
	}

	/// <summary>
	/// Thirteen-item form, the largest arity here: func has thirteen inputs, T0 to T12, plus the
	/// result U.
	/// </summary>
	public class ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> : IReglaProductiva<U>, IRegla
	{
		private readonly IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12)> productiva;
		private readonly Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, U> func;
		
		public ProduccionSinExtension(IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12)> p_productiva, Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, U> p_func)
		{
			this.productiva = p_productiva;
			this.func = p_func;
		}

		public IEnumerable<ITerminal> Inicio() => this.productiva.Inicio();

		public (bool, Extension, U, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			(bool aplica, Extension extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12) tupla, LectorFuente lector_final) = productiva.Aplica(p_lector);
			(T0 t0, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12) = tupla;
			
			// The thirteen parts reach func in tuple order, and its value becomes the third
			// element of the result.
			if (aplica)
				return (true, extension, this.func.Invoke(t0, t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12), lector_final);

			return (false, extension, default(U), p_lector);
		}

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			// Visita with all fourteen type arguments, U first, then T0 to T12.
			return p_visitante.Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(this, p_parametros);
		}
	}
}
