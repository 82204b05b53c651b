/*
 * Defines exception types for read and write failures. Each is paired with a nested metaclass
 * singleton that records the exception's type handle and a parent metaclass value, and builds
 * instances through overloads of __n44d8890f883820620ec58307 that match the three constructors.
 * Static constructors fix the order of initialization: each exception type first runs Unit's class
 * constructor, and each metaclass sets Instance before running its exception type's class
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Vcl;
namespace Elrevia.Vcl.Classes
{
  public class EReadError : EFilerError
  {
    /// <summary>
    /// Runs Unit's static initialization before EReadError is first used; RunClassConstructor runs
    /// a class constructor at most once.
    /// </summary>
    static EReadError()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }

    public EReadError() 
    {
    }

    public EReadError(string message) :
      base(message)
    {
    }

    public EReadError(string message, Exception innerException) :
      base(message, innerException)
    {
    }

    [ComVisibleAttribute(false)]
    [CLSCompliantAttribute(false)]
    public class MetaEReadError: EFilerError.dl
    {
      public static EReadError.MetaEReadError Instance;
      public MetaEReadError() 
      {
        // Ties this metaclass to EReadError through its type handle, and sets FClassParent to
        // EFilerError.dl.aao.
        FInstanceTypeHandle = typeof(EReadError).TypeHandle; FClassParent = EFilerError.dl.aao;
      }
      static MetaEReadError()
      {
        Instance = new EReadError.MetaEReadError();
        // Instance is already assigned here, so code reached from EReadError's class constructor
        // sees it as non-null.
        RuntimeHelpers.RunClassConstructor(typeof(EReadError).TypeHandle);
      }
      /// <summary>
      /// Each overload forwards to the EReadError constructor with the same parameters.
      /// </summary>
      public override Object __n44d8890f883820620ec58307()
      {
        return new EReadError();
      }
      public override Object __n44d8890f883820620ec58307(string message)
      {
        return new EReadError(message);
      }
      public override Object __n44d8890f883820620ec58307(string message, Exception innerException)
      {
        return new EReadError(message, innerException);
      }
    }
  }

  public class EWriteError : EFilerError
  {
    static EWriteError()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }

    public EWriteError() 
    {
    }

    public EWriteError(string message) :
      base(message)
    {
    }

    public EWriteError(string message, Exception innerException) :
      base(message, innerException)
    {
    }

    [ComVisibleAttribute(false)]
    [CLSCompliantAttribute(false)]
    public class MetaEWriteError: EFilerError.dl
    {
      public static EWriteError.MetaEWriteError Instance;
      public MetaEWriteError() 
      {
        // Same setup as MetaEReadError, but records EWriteError's type handle.
        FInstanceTypeHandle = typeof(EWriteError).TypeHandle; FClassParent = EFilerError.dl.aao;
      }
      static MetaEWriteError()
      {
        Instance = new EWriteError.MetaEWriteError();
        RuntimeHelpers.RunClassConstructor(typeof(EWriteError).TypeHandle);
      }
      /// <summary>
      /// These overloads mirror EWriteError's three constructors.
      /// </summary>
      public override Object __n44d8890f883820620ec58307()
      {
        return new EWriteError();
      }
      public override Object __n44d8890f883820620ec58307(string message)
      {
        return new EWriteError(message);
      }
      public override Object __n44d8890f883820620ec58307(string message, Exception innerException)
      {
        return new EWriteError(message, innerException);
      }
    }
  }
}
