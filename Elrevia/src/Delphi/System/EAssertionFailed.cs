/*
 * Defines an exception type for failed assertions, plus a nested metaclass whose single shared
 * instance records the exception's type handle and builds instances through virtual Create
 * overloads that mirror the three constructors.
 */
namespace Elrevia.Delphi.System
{
    using System;
    using global::System.Runtime.InteropServices;

    public class EAssertionFailed : global::System.Exception
    {
        /// <summary>
        /// None of the constructors set these three fields, so they stay null or zero until
        /// assigned directly.
        /// </summary>
        public string ShortMessage;
        public string Filename;
        public int LineNumber;

        /// <summary>
        /// Forces Unit's class constructor to run before this type is first used.
        /// </summary>
        static EAssertionFailed()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        public EAssertionFailed()
        {
        }

        public EAssertionFailed(string message) : base(message)
        {
        }

        public EAssertionFailed(string message, global::System.Exception innerException) : base(message, innerException)
        {
        }

        [global::System.CLSCompliantAttribute(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : TMetaClass
        {
            public static EAssertionFailed.MetaClass Instance;

            /// <summary>
            /// FInstanceTypeHandle comes from TMetaClass and ties this metaclass to
            /// EAssertionFailed.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(EAssertionFailed).TypeHandle;
            }

            /// <summary>
            /// Builds the shared Instance, then forces EAssertionFailed's static constructor, which
            /// in turn runs Unit's.
            /// </summary>
            static MetaClass()
            {
                Instance = new EAssertionFailed.MetaClass();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EAssertionFailed).TypeHandle);
            }

            /// <summary>
            /// Returns object rather than EAssertionFailed, so reaching the fields needs a cast.
            /// </summary>
            public virtual object Create()
            {
                return new EAssertionFailed();
            }

            public virtual object Create(string message)
            {
                return new EAssertionFailed(message);
            }

            public virtual object Create(string message, global::System.Exception innerException)
            {
                return new EAssertionFailed(message, innerException);
            }
        }
    }
}
