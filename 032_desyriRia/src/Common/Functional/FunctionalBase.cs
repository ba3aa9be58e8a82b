/*
 * Wraps handler delegates of one to three arguments, with or without a result, in classes whose
 * Invoke forwards the arguments, and builds binders that fix one argument in advance. A caller
 * wraps a handler in UnaryFunction, BinaryFunction or Function and passes it with a value to
 * Binder.Bind1st or Bind2nd. It gets back a binder whose Invoke supplies the stored value as the
 * first or second argument and forwards the rest. The stored value and the wrapped handler are set
 * once in constructors and only read afterwards.
 */
namespace de.syriRia.Common.Functional
{
    ///<summary>
    ///Template for the basic definition of functional classes with function pointers.
    ///</summary>
    ///<typeparam name="T">Function pointer type.</typeparam>
    public class FunctionalBase<T>
    {
        /// <summary>
        /// The wrapped handler, assigned only by the constructor and read by each subclass's Invoke
        /// and by the implicit conversion.
        /// </summary>
        protected T mFunPtr;

        protected FunctionalBase(T ptr)
        {
            mFunPtr = ptr;
        }

        /// <summary>
        /// Lets any wrapper be passed where the bare handler type is expected, handing back the
        /// same handler the constructor stored.
        /// </summary>
        public static implicit operator T(FunctionalBase<T> fun)
        {
            return fun.mFunPtr;
        }
    }

    /// <summary>
    /// Invoke passes its single argument straight to the handler and returns its result; the first
    /// type parameter R is the result type, so the overload without R below is the variant whose
    /// handler returns nothing.
    /// </summary>
    public class UnaryFunction<R, T0> : FunctionalBase<Handler<R, T0>>
    {
        public UnaryFunction(Handler<R, T0> ptr) : base(ptr) { }

        public R Invoke(T0 p0)
        {
            return mFunPtr(p0);
        }
    }

    public class UnaryFunction<T0> : FunctionalBase<VoidHandler<T0>>
    {
        public UnaryFunction(VoidHandler<T0> ptr) : base(ptr) { }

        public void Invoke(T0 p0)
        {
            mFunPtr(p0);
        }
    }

    /// <summary>
    /// Same pattern with two arguments; the Function classes below take three.
    /// </summary>
    public class BinaryFunction<R, T0, T1> : FunctionalBase<Handler<R, T0, T1>>
    {
        public BinaryFunction(Handler<R, T0, T1> ptr) : base(ptr) { }

        public R Invoke(T0 p0, T1 p1)
        {
            return mFunPtr(p0, p1);
        }
    }

    public class BinaryFunction<T0, T1> : FunctionalBase<VoidHandler<T0, T1>>
    {
        public BinaryFunction(VoidHandler<T0, T1> ptr) : base(ptr) { }

        public void Invoke(T0 p0, T1 p1)
        {
            mFunPtr(p0, p1);
        }
    }

    public class Function<R, T0, T1, T2> : FunctionalBase<Handler<R, T0, T1, T2>>
    {
        public Function(Handler<R, T0, T1, T2> ptr) : base(ptr) { }

        public R Invoke(T0 p0, T1 p1, T2 p2)
        {
            return mFunPtr(p0, p1, p2);
        }
    }

    public class Function<T0, T1, T2> : FunctionalBase<VoidHandler<T0, T1, T2>>
    {
        public Function(VoidHandler<T0, T1, T2> ptr) : base(ptr) { }

        public void Invoke(T0 p0, T1 p1, T2 p2)
        {
            mFunPtr(p0, p1, p2);
        }
    }

    public abstract class BinderBase<B>
    {
        /// <summary>
        /// The bound value, fixed at construction; subclasses read it through Data and nothing
        /// reassigns it.
        /// </summary>
        private B mObj;

        public BinderBase(B obj)
        {
            mObj = obj;
        }

        protected B Data { get { return mObj; } }
    }

    /// <summary>
    /// The abstract binders declare Invoke with the bound argument removed: VoidBinder&lt;B, T0,
    /// T1&gt; stands for a three-argument handler, VoidBinder&lt;B, T&gt; for two and
    /// VoidBinder&lt;B&gt; for one, and the Binder family below does the same with a result R.
    /// </summary>
    public abstract class VoidBinder<B, T0, T1> : BinderBase<B>
    {
        public abstract void Invoke(T0 p0, T1 p1);

        protected VoidBinder(B obj) : base(obj) { }
    }

    public abstract class VoidBinder<B, T> : BinderBase<B>
    {
        public abstract void Invoke(T p);

        protected VoidBinder(B obj) : base(obj) { }
    }

    public abstract class VoidBinder<B> : BinderBase<B>
    {
        public abstract void Invoke();

        protected VoidBinder(B obj) : base(obj) { }
    }

    public abstract class Binder<R, B, T0, T1> : BinderBase<B>
    {
        public abstract R Invoke(T0 p0, T1 p1);

        protected Binder(B obj) : base(obj) { }
    }

    public abstract class Binder<R, B, T> : BinderBase<B>
    {
        public abstract R Invoke(T p);

        protected Binder(B obj) : base(obj) { }
    }

    public abstract class Binder<R, B> : BinderBase<B>
    {
        public abstract R Invoke();

        protected Binder(B obj) : base(obj) { }
    }

    public class VoidBinder1st<B, T0, T1> : VoidBinder<B, T0, T1>
    {
        private Function<B, T0, T1> mFunctor;

        public VoidBinder1st(Function<B, T0, T1> functor, B obj)
            : base(obj)
        {
            mFunctor = functor;
        }

        public override void Invoke(T0 p0, T1 p1)
        {
            // Supplies the bound value as the first argument, ahead of both caller arguments.
            mFunctor.Invoke(Data, p0, p1);
        }
    }

    public class VoidBinder1st<B, T> : VoidBinder<B, T>
    {
        private BinaryFunction<B, T> mFunctor;

        public VoidBinder1st(BinaryFunction<B, T> functor, B obj)
            : base(obj)
        {
            mFunctor = functor;
        }

        public override void Invoke(T p)
        {
            mFunctor.Invoke(Data, p);
        }
    }

    public class Binder1st<R, B, T> : Binder<R, B, T>
    {
        private BinaryFunction<R, B, T> mFunctor;

        public Binder1st(BinaryFunction<R, B, T> functor, B obj)
            : base(obj)
        {
            mFunctor = functor;
        }

        public override R Invoke(T p)
        {
            return mFunctor.Invoke(Data, p);
        }
    }

    public class VoidBinder1st<B> : VoidBinder<B>
    {
        private UnaryFunction<B> mFunction;

        public VoidBinder1st(UnaryFunction<B> functor, B obj)
            : base(obj)
        {
            mFunction = functor;
        }

        /// <summary>
        /// With a one-argument handler the bound value fills the whole call, so Invoke takes no
        /// arguments.
        /// </summary>
        public override void Invoke()
        {
            mFunction.Invoke(Data);
        }
    }

    public class UnaryBinder1st<R, B> : Binder<R, B>
    {
        private UnaryFunction<R, B> mFunction;

        public UnaryBinder1st(UnaryFunction<R, B> functor, B obj)
            : base(obj)
        {
            mFunction = functor;
        }

        public override R Invoke()
        {
            return mFunction.Invoke(Data);
        }
    }

    public class VoidBinder2nd<B, T> : VoidBinder<B, T>
    {
        /// <summary>
        /// The type order here is T then B, so the bound value fills the handler's second slot, as
        /// Invoke shows.
        /// </summary>
        private BinaryFunction<T, B> mFunctor;

        public VoidBinder2nd(BinaryFunction<T, B> functor, B obj)
            : base(obj)
        {
            mFunctor = functor;
        }

        public override void Invoke(T p)
        {
            // Example: for a handler taking (int, string) bound to "x", Invoke(5) calls it with
            // (5, "x").
            mFunctor.Invoke(p, Data);
        }
    }

    public class Binder2nd<R, B, T> : Binder<R, B, T>
    {
        private BinaryFunction<R, T, B> mFunctor;

        public Binder2nd(BinaryFunction<R, T, B> functor, B obj) : base(obj)
        {
            mFunctor = functor;
        }

        public override R Invoke(T p)
        {
            return mFunctor.Invoke(p, Data);
        }
    }

    /// <summary>
    /// Factories that choose the binder class from the type of wrapper passed in; each is typed as
    /// the abstract binder, exposing only Invoke.
    /// </summary>
    public static class Binder
    {
        public static VoidBinder<T0, T1, T2> Bind1st<T0, T1, T2>(Function<T0, T1, T2> fun, T0 obj)
        {
            return new VoidBinder1st<T0, T1, T2>(fun, obj);
        }

        public static VoidBinder<T0, T1> Bind1st<T0, T1>(BinaryFunction<T0, T1> fun, T0 obj)
        {
            return new VoidBinder1st<T0, T1>(fun, obj);
        }

        public static VoidBinder<T0> Bind1st<T0>(UnaryFunction<T0> fun, T0 obj)
        {
            return new VoidBinder1st<T0>(fun, obj);
        }

        /// <summary>
        /// The result's type arguments are swapped: binding T1 gives VoidBinder&lt;T1, T0&gt;,
        /// because binders list the bound type first and the remaining argument after it.
        /// </summary>
        public static VoidBinder<T1, T0> Bind2nd<T0, T1>(BinaryFunction<T0, T1> fun, T1 obj)
        {
            return new VoidBinder2nd<T1, T0>(fun, obj);
        }

        public static Binder<R, T0, T1> Bind1st<R, T0, T1>(BinaryFunction<R, T0, T1> fun, T0 obj)
        {
            return new Binder1st<R, T0, T1>(fun, obj);
        }

        public static Binder<R, T0> Bind1st<R, T0>(UnaryFunction<R, T0> fun, T0 obj)
        {
            return new UnaryBinder1st<R, T0>(fun, obj);
        }

        /// <summary>
        /// The same swap with a result: BinaryFunction&lt;R, T0, T1&gt; bound on T1 becomes
        /// Binder&lt;R, T1, T0&gt;, whose Invoke takes a T0.
        /// </summary>
        public static Binder<R, T1, T0> Bind2nd<R, T0, T1>(BinaryFunction<R, T0, T1> fun, T1 obj)
        {
            return new Binder2nd<R, T1, T0>(fun, obj);
        }
    }
}
