/*
 * Declares one Visita overload for each concrete rule class, so that a rule's Acepta can pass
 * itself in and reach the method for its own type, as ReglaTokenizada.Acepta does with
 * Visita<T>(this, p_parametros). Each overload receives the rule and the caller's TParametros
 * value and returns a TResultado. Generic overloads carry the rule's own type parameters, so an
 * implementation sees the value types the rule produces. The overload is chosen at compile time
 * from the static type passed inside Acepta, so a productive class with no overload of its own
 * lands on the IReglaProductiva<T> catch-all. A new rule class needs a new overload here, and
 * every implementing visitor must then provide it.
 */
namespace Dalveto.Gramatica
{
	/// <summary>
	/// Visitante de las reglas de gramática: cada regla, en su <see cref="IRegla.Acepta"/>, llama a la
	/// sobrecarga de Visita de su propia clase. El llamador de la biblioteca lo implementa.
	/// </summary>
	/// <typeparam name="TParametros">Tipo de parámetro contextual pasado en cada paso.</typeparam>
	/// <typeparam name="TResultado">Tipo del resultado de cada visita.</typeparam>
	public interface IVisitante<TParametros, TResultado>
	{
		/// <summary>
		/// Terminales.
		/// </summary>
		TResultado Visita(Literal p_regla, TParametros p_parametros);
		/// <summary>
		/// Terminals are non-generic because each yields a fixed value type: in the shown uses
		/// Identificador yields string, Int32 yields int and Decimal yields decimal.
		/// </summary>
		TResultado Visita(Identificador p_regla, TParametros p_parametros);
		/// <summary>
		/// Int32 does not skip leading spaces by itself: a bare Int32 rejects " 42", so callers
		/// wrap it in ProductivaConFiltro with Regla.SaltaEspacios. Literal, by contrast, skips
		/// spaces inside its own Aplica.
		/// </summary>
		TResultado Visita(Int32 p_regla, TParametros p_parametros);
		TResultado Visita(Decimal p_regla, TParametros p_parametros);

		/// <summary>
		/// Reglas improductivas.
		/// </summary>
		TResultado Visita(Nada p_regla, TParametros p_parametros);
		/// <summary>
		/// The non-generic Error throws ErrorSintacticoException with its fixed message at the
		/// first position after spaces, and keeps the exception it was built with as
		/// InnerException.
		/// </summary>
		TResultado Visita(Error p_regla, TParametros p_parametros);
		/// <summary>
		/// An Error&lt;T&gt; over a rule holding this alternative lists the starting terminals of
		/// both branches, as &lt;int&gt; and &lt;identificador&gt; in the error tests.
		/// </summary>
		TResultado Visita(ImproductivaOImproductiva p_regla, TParametros p_parametros);
		TResultado Visita(ImproductivaEImproductiva p_regla, TParametros p_parametros);
		TResultado Visita(ImproductivaConFiltro p_regla, TParametros p_parametros);
		/// <summary>
		/// Error&lt;T&gt; builds its message from the starting terminals of the rule it wraps, as
		/// "Se esperaba &lt;int&gt;."; over a rule with no terminal to name, such as Nada, it
		/// throws NotSupportedException. It is grouped here because it fills the improductive slot
		/// of ProductivaOImproductiva.
		/// </summary>
		TResultado Visita<T>(Error<T> p_regla, TParametros p_parametros);
		/// <summary>
		/// Omision&lt;T&gt; lets a productive rule stand where an improductive one is required, as
		/// in ImproductivaOImproductiva and ProductivaEImproductiva; the visitor still receives the
		/// wrapped rule's value type T.
		/// </summary>
		TResultado Visita<T>(Omision<T> p_regla, TParametros p_parametros);

		/// <summary>
		/// Reglas productivas de un solo tipo.
		/// </summary>
		TResultado Visita<T>(Opcion<T> p_regla, TParametros p_parametros);
		TResultado Visita<T>(Diferida<T> p_regla, TParametros p_parametros);
		/// <summary>
		/// Intenta&lt;T&gt; fails without consuming input when its rule cannot start. Once the rule
		/// has started and then fails, it throws its own message at the position where the rule
		/// began, and keeps any nested syntax error as InnerException.
		/// </summary>
		TResultado Visita<T>(Intenta<T> p_regla, TParametros p_parametros);
		/// <summary>
		/// ProductivaConFiltro&lt;T&gt; runs its reader function before the rule. With
		/// SaltaEspacios, " \t\n\t 42" gives the extension 2:3-2:5, because the tab and the space
		/// before 42 each count as one column.
		/// </summary>
		TResultado Visita<T>(ProductivaConFiltro<T> p_regla, TParametros p_parametros);
		/// <summary>
		/// Tries the productive rule first and falls back to the improductive one. Programa's
		/// Obligatoria pairs a rule with an Error&lt;T&gt; of itself, so a missing token throws
		/// instead of quietly failing.
		/// </summary>
		TResultado Visita<T>(ProductivaOImproductiva<T> p_regla, TParametros p_parametros);
		TResultado Visita<T>(ReglaRepetida<T> p_regla, TParametros p_parametros);
		TResultado Visita<T>(ReglaRepetidaPeroPocas<T> p_regla, TParametros p_parametros);
		TResultado Visita<T>(ImproductivaYProductiva<T> p_regla, TParametros p_parametros);
		/// <summary>
		/// The value comes from the productive part, and the improductive part must follow it. When
		/// the productive part is missing, the whole rule fails and the reader stays where it was.
		/// </summary>
		TResultado Visita<T>(ProductivaEImproductiva<T> p_regla, TParametros p_parametros);
		TResultado Visita<T>(ProduccionOmision<T> p_regla, TParametros p_parametros);
		TResultado Visita<T>(ProduccionOmisionSinExtension<T> p_regla, TParametros p_parametros);

		/// <summary>
		/// Cualquier otra regla productiva, como Texto, Todo o una regla tokenizada.
		/// </summary>
		TResultado Visita<T>(IReglaProductiva<T> p_regla, TParametros p_parametros);

		/// <summary>
		/// Producciones, con la extensión y sin ella.
		/// </summary>
		TResultado Visita<U, T>(Produccion<U, T> p_regla, TParametros p_parametros);
		/// <summary>
		/// With two or more value types, a Produccion takes a rule whose value is a tuple and
		/// spreads its items into the function's arguments in order. T0 to Tn are the item types
		/// and U is the result. Its function also receives the Extension covered by the rule.
		/// </summary>
		TResultado Visita<U, T0, T1>(Produccion<U, T0, T1> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2>(Produccion<U, T0, T1, T2> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3>(Produccion<U, T0, T1, T2, T3> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4>(Produccion<U, T0, T1, T2, T3, T4> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5>(Produccion<U, T0, T1, T2, T3, T4, T5> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6>(Produccion<U, T0, T1, T2, T3, T4, T5, T6> p_regla, TParametros p_parametros);
		/// <summary>
		/// The arities are parallel: every tuple width from one to fifteen items has a Produccion
		/// overload and a matching ProduccionSinExtension overload below.
		/// </summary>
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> p_regla, TParametros p_parametros);
		/// <summary>
		/// This is the widest Produccion declared here: fifteen items, T0 to T14. A wider tuple has
		/// no overload to dispatch to.
		/// </summary>
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(Produccion<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> p_regla, TParametros p_parametros);
		/// <summary>
		/// Same spreading of tuple items as Produccion, except that the function is not given the
		/// Extension.
		/// </summary>
		TResultado Visita<U, T>(ProduccionSinExtension<U, T> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1>(ProduccionSinExtension<U, T0, T1> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2>(ProduccionSinExtension<U, T0, T1, T2> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3>(ProduccionSinExtension<U, T0, T1, T2, T3> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4>(ProduccionSinExtension<U, T0, T1, T2, T3, T4> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> p_regla, TParametros p_parametros);
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> p_regla, TParametros p_parametros);
		/// <summary>
		/// This is the widest ProduccionSinExtension, with fifteen items, mirroring the widest
		/// Produccion above.
		/// </summary>
		TResultado Visita<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(ProduccionSinExtension<U, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> p_regla, TParametros p_parametros);

		/// <summary>
		/// Secuencias de 2 a 32 reglas productivas.
		/// </summary>
		TResultado Visita<T0, T1>(SecuenciaProductivas<T0, T1> p_regla, TParametros p_parametros);
		/// <summary>
		/// A SecuenciaProductivas has one type parameter per rule in the sequence, in the order the
		/// rules are applied. The visitor therefore sees the type of each element's value.
		/// </summary>
		TResultado Visita<T0, T1, T2>(SecuenciaProductivas<T0, T1, T2> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3>(SecuenciaProductivas<T0, T1, T2, T3> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4>(SecuenciaProductivas<T0, T1, T2, T3, T4> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> p_regla, TParametros p_parametros);
		/// <summary>
		/// Overloads differ only by the number of type parameters. Overload resolution picks the
		/// one whose arity matches the sequence instance passed from Acepta.
		/// </summary>
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29> p_regla, TParametros p_parametros);
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30> p_regla, TParametros p_parametros);
		/// <summary>
		/// The widest sequence declared has 32 rules, T0 to T31. No larger SecuenciaProductivas has
		/// an overload here.
		/// </summary>
		TResultado Visita<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30, T31>(SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29, T30, T31> p_regla, TParametros p_parametros);
	}
}
