/*
 * Matches nineteen productive rules one after another as a single rule and, on success, gives
 * their nineteen results as one tuple. Aplica passes the reader each rule returns on to the next
 * rule, so every rule starts where the previous one stopped. The first rule that fails rejects the
 * whole sequence, and the caller gets back the reader it passed in. On success the reported
 * extension runs from where the first rule started to the final reader position. The rules are
 * fixed when the object is built and can then only be read, and visitors reach the object through
 * Acepta.
 */
using System.Collections.Generic;

namespace Dalveto.Gramatica
{
	/// <summary>
	/// Each type parameter is the result type of the rule at the same index, and that result sits
	/// at the same index of the output tuple.
	/// </summary>
	public class SecuenciaProductivas<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18> :
		IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18)>, IRegla
	{
		/// <summary>
		/// Each field holds one rule of the sequence, numbered in matching order. Being readonly,
		/// they are set only by the constructor.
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


		/// <summary>
		/// These read-only properties expose the component rules, for example to a visitor walking
		/// the grammar, and do not allow any rule to be replaced.
		/// </summary>
		public IReglaProductiva<T0> Regla0
		{
			get => regla0;
		}
		public IReglaProductiva<T1> Regla1
		{
			get => regla1;
		}
		public IReglaProductiva<T2> Regla2
		{
			get => regla2;
		}
		public IReglaProductiva<T3> Regla3
		{
			get => regla3;
		}
		public IReglaProductiva<T4> Regla4
		{
			get => regla4;
		}
		public IReglaProductiva<T5> Regla5
		{
			get => regla5;
		}
		public IReglaProductiva<T6> Regla6
		{
			get => regla6;
		}
		public IReglaProductiva<T7> Regla7
		{
			get => regla7;
		}
		public IReglaProductiva<T8> Regla8
		{
			get => regla8;
		}
		public IReglaProductiva<T9> Regla9
		{
			get => regla9;
		}
		public IReglaProductiva<T10> Regla10
		{
			get => regla10;
		}
		public IReglaProductiva<T11> Regla11
		{
			get => regla11;
		}
		public IReglaProductiva<T12> Regla12
		{
			get => regla12;
		}
		public IReglaProductiva<T13> Regla13
		{
			get => regla13;
		}
		public IReglaProductiva<T14> Regla14
		{
			get => regla14;
		}
		public IReglaProductiva<T15> Regla15
		{
			get => regla15;
		}
		public IReglaProductiva<T16> Regla16
		{
			get => regla16;
		}
		public IReglaProductiva<T17> Regla17
		{
			get => regla17;
		}
		public IReglaProductiva<T18> Regla18
		{
			get => regla18;
		}

		/// <summary>
		/// Being internal, the constructor can only be called from code in the same assembly. It
		/// stores each argument in the field with the same index. It checks nothing, so a null rule
		/// only shows up as a NullReferenceException when Inicio or Aplica calls that rule.
		/// </summary>
		internal SecuenciaProductivas(
			IReglaProductiva<T0> p_regla0,
			IReglaProductiva<T1> p_regla1,
			IReglaProductiva<T2> p_regla2,
			IReglaProductiva<T3> p_regla3,
			IReglaProductiva<T4> p_regla4,
			IReglaProductiva<T5> p_regla5,
			IReglaProductiva<T6> p_regla6,
			IReglaProductiva<T7> p_regla7,
			IReglaProductiva<T8> p_regla8,
			IReglaProductiva<T9> p_regla9,
			IReglaProductiva<T10> p_regla10,
			IReglaProductiva<T11> p_regla11,
			IReglaProductiva<T12> p_regla12,
			IReglaProductiva<T13> p_regla13,
			IReglaProductiva<T14> p_regla14,
			IReglaProductiva<T15> p_regla15,
			IReglaProductiva<T16> p_regla16,
			IReglaProductiva<T17> p_regla17,
			IReglaProductiva<T18> p_regla18)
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
		}

		/// <summary>
		/// Only regla0 is asked which terminals can begin the sequence. The later rules do not
		/// affect the result.
		/// </summary>
		public IEnumerable<ITerminal> Inicio()
			=> regla0.Inicio();

		/// <summary>
		/// The caller's reader arrives by `in` and is never reassigned, so it stays available as
		/// the position to return to if any step fails.
		/// </summary>
		public (bool Aceptado, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18) Resultado, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Primero
			(bool aceptado, Extension extension, T0 r0, LectorFuente lector) = regla0.Aplica(in p_lector);
			// A failure returns p_lector rather than the local lector, so the sequence consumes
			// nothing. A partial match of, say, the first five rules still leaves the caller at
			// its original position.
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// The start is saved here because each later step overwrites `extension` with the span
			// of its own rule.
			Posicion inicio = extension.Inicio;

			// Segundo
			(aceptado, extension, T1 r1, lector) = regla1.Aplica(in lector);
			// From here on, each rule reads from the reader left by the rule before it, so their
			// order decides what text each one sees.
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Tercero
			(aceptado, extension, T2 r2, lector) = regla2.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Cuarto
			(aceptado, extension, T3 r3, lector) = regla3.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Quinto
			(aceptado, extension, T4 r4, lector) = regla4.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Sexto
			(aceptado, extension, T5 r5, lector) = regla5.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Septimo
			(aceptado, extension, T6 r6, lector) = regla6.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Octavo
			(aceptado, extension, T7 r7, lector) = regla7.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Noveno
			(aceptado, extension, T8 r8, lector) = regla8.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimo
			(aceptado, extension, T9 r9, lector) = regla9.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Undecimo
			(aceptado, extension, T10 r10, lector) = regla10.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Duodecimo
			(aceptado, extension, T11 r11, lector) = regla11.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimotercero
			(aceptado, extension, T12 r12, lector) = regla12.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimocuarto
			(aceptado, extension, T13 r13, lector) = regla13.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimoquinto
			(aceptado, extension, T14 r14, lector) = regla14.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimosexto
			(aceptado, extension, T15 r15, lector) = regla15.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimoseptimo
			(aceptado, extension, T16 r16, lector) = regla16.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimooctavo
			(aceptado, extension, T17 r17, lector) = regla17.Aplica(in lector);
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// Decimonoveno
			(aceptado, extension, T18 r18, lector) = regla18.Aplica(in lector);
			// If only the last rule fails, the results r0 to r17 are dropped and the result
			// element is returned as its default value.
			if(!aceptado)
				return ( false, default(Extension), default, p_lector );

			// The span is built from the saved start and the reader's current position, not from
			// the last rule's extension. For example, if regla0 starts at 4 and regla18 leaves the
			// reader at 30, the extension is 4 to 30.
			extension = new Extension(inicio, lector.Posicion);
			// The advanced reader is returned so that an enclosing rule can go on from the end of
			// this sequence.
			return ( true, extension, ( r0, r1, r2, r3, r4, r5, r6, r7, r8, r9, r10, r11, r12, r13, r14, r15, r16, r17, r18 ), lector );
		}

		/// <summary>
		/// Passing `this` lets the visitor pick the Visita overload made for this nineteen-rule
		/// sequence. Whatever that overload returns is passed straight back to the caller.
		/// </summary>
		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}

		(bool, Extension, (T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18), LectorFuente) IReglaProductiva<(T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18)>.Aplica(in LectorFuente p_lector)
			=> Aplica(in p_lector);
	}
}
