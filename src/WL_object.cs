/*
 * Defines the base type for language values handled from managed code. WDObjet declares a virtual
 * member for each assignment, conversion and operator, and every base body reports the same error
 * through Module1.xThrowWLError, so a subclass supports exactly the members it overrides. Equals
 * and ToString route through opEgal(WDObjet) and getString, so they raise that error too unless
 * those are overridden. WDClasse overrides only the type code and cloning.
 */
using System;

namespace WLangage.Runtime
{

public class WDObjet
{
    /// <summary>
    /// Returns 37, the same code WDClasse reports; being virtual, subclasses can report their own.
    /// </summary>
    public virtual ushort eGetTypeWL()
    {
        return 37 ;
    }

	/// <summary>
	/// In this class, the return after each xThrowWLError call only supplies the value the
	/// signature requires. It is reached only if that call returns normally.
	/// </summary>
	public virtual WDObjet pclGetClone()
    {
        Module1.xThrowWLError( 200019u );
        return null ;
    }

	/// <summary>
	/// Returns false when pclObject is null, since ?. then yields null, or when the runtime types
	/// differ, so the cast can never fail. Matching types defer to opEgal(WDObjet).
	/// </summary>
	public override bool Equals( object pclObject )
	{
		bool retVal = false;
		if( GetType() == pclObject?.GetType() )
		{
			retVal = opEgal( (WDObjet)pclObject );
		}
		return retVal;
    }

	/// <summary>
	/// Calls getString, so ToString on a class that does not override getString raises the error
	/// instead of returning a type name.
	/// </summary>
	public override string ToString()
	{
		return getString() ;
    }

	/// <summary>
	/// Each setValeur overload is separate, so overriding one leaves the others raising the error.
	/// The compiler picks the overload by static argument type, so an int argument reaches the int
	/// version, not the long one.
	/// </summary>
	public virtual void setValeur( DateTime pdtDateHeure )
	{
		Module1.xThrowWLError( 200019u );
	}

	/// <summary>
	/// Takes a raw character pointer, so callers need an unsafe context and must keep that memory
	/// valid for the duration of the call.
	/// </summary>
	public virtual unsafe void setValeur( char* value )
	{
		Module1.xThrowWLError( 200019u );
	}

	public virtual void setValeur( double value )
	{
		Module1.xThrowWLError( 200019u );
	}

	public virtual void setValeur( bool value )
	{
		Module1.xThrowWLError( 200019u );
	}

	public virtual void setValeur( string value )
	{
		Module1.xThrowWLError( 200019u );
	}

	public virtual void setValeur( long value )
	{
		Module1.xThrowWLError( 200019u );
	}

	public virtual void setValeur( int value )
	{
		Module1.xThrowWLError( 200019u );
	}

	public virtual void setValeur( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
	}

	public virtual string getString()
	{
		Module1.xThrowWLError( 200019u );
		return null;
	}

	/// <summary>
	/// getInt, getLong, getDouble and getBoolean follow the same pattern as getString. Their 0 or
	/// false returns are never a real value from the base class.
	/// </summary>
	public virtual int getInt()
	{
		Module1.xThrowWLError( 200019u );
		return 0;
    }

	public virtual long getLong()
	{
		Module1.xThrowWLError( 200019u );
		return 0;
    }

	public virtual double getDouble()
	{
		Module1.xThrowWLError( 200019u );
		return 0;
    }

	public virtual bool getBoolean()
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	/// <summary>
	/// The arithmetic groups opPlus, opMoins, opMult, opDiv and opMod each accept string, double,
	/// bool, long, int or WDObjet and return a WDObjet. A subclass overrides only the operand types
	/// it can combine; the rest keep raising the error.
	/// </summary>
	public virtual WDObjet opPlus( string value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opPlus( double value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opPlus( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opPlus( long value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opPlus( int value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	/// <summary>
	/// The WDObjet overload receives operands of any WDObjet subclass, while the other overloads
	/// take raw managed values.
	/// </summary>
	public virtual WDObjet opPlus( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMoins( string value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMoins( double value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMoins( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMoins( long value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMoins( int value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMoins( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMult( string value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMult( double value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMult( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMult( long value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMult( int value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMult( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	/// <summary>
	/// opDiv declares its overloads in a different order from opPlus, which has no effect on
	/// overload resolution.
	/// </summary>
	public virtual WDObjet opDiv( double value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opDiv( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opDiv( string value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opDiv( long value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opDiv( int value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opDiv( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	/// <summary>
	/// opSup, opSupEgal, opInf, opInfEgal, opEgal and opDiff return bool rather than WDObjet and
	/// take the same six operand types as the arithmetic groups.
	/// </summary>
	public virtual bool opSup( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSup( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSup( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSup( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSup( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSup( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSupEgal( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSupEgal( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSupEgal( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSupEgal( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSupEgal( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opSupEgal( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInf( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInf( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInf( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInf( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInf( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInf( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInfEgal( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInfEgal( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInfEgal( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInfEgal( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInfEgal( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opInfEgal( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgal( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgal( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgal( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgal( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgal( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	/// <summary>
	/// Equals calls this overload, so a subclass must override it for Equals to work without
	/// raising the error.
	/// </summary>
	public virtual bool opEgal( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opDiff( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opDiff( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opDiff( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opDiff( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opDiff( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	/// <summary>
	/// opDiff is a separate member and is not derived from opEgal, so overriding opEgal alone
	/// leaves inequality raising the error.
	/// </summary>
	public virtual bool opDiff( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	/// <summary>
	/// opInc, opDec and opMoinsUnaire take no operand and, like the binary arithmetic members,
	/// return a WDObjet.
	/// </summary>
	public virtual WDObjet opInc()
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opDec()
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMoinsUnaire()
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMod( double value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMod( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMod( string value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMod( long value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMod( int value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	public virtual WDObjet opMod( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }

	/// <summary>
	/// opCommencePar, opEgalSouple and opEgalTresSouple are further bool-valued comparisons with
	/// the same six operand types.
	/// </summary>
	public virtual bool opCommencePar( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opCommencePar( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opCommencePar( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opCommencePar( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opCommencePar( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opCommencePar( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalSouple( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalSouple( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalSouple( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalSouple( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalSouple( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	/// <summary>
	/// Overriding this does not change Equals, which uses only opEgal(WDObjet).
	/// </summary>
	public virtual bool opEgalSouple( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalTresSouple( double value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalTresSouple( bool value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalTresSouple( string value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalTresSouple( long value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalTresSouple( int value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	public virtual bool opEgalTresSouple( WDObjet value )
	{
		Module1.xThrowWLError( 200019u );
		return false;
    }

	/// <summary>
	/// Returns a raw native CAny pointer, so callers need an unsafe context. The base yields null
	/// only if xThrowWLError returns.
	/// </summary>
	public virtual unsafe CAny* _pclGetInternalValue()
	{
		Module1.xThrowWLError( 200019u );
		return null;
    }
} ;



/// <summary>
/// Reports type code 37 like WDObjet, and every member it does not override keeps the base error
/// behaviour.
/// </summary>
public class WDClasse : WDObjet
{
    public override ushort eGetTypeWL()
    {
        return 37 ;
    }

	/// <summary>
	/// Unlike the base, this raises no error and returns null, so callers of pclGetClone on a
	/// WDClasse must handle null.
	/// </summary>
	public override WDObjet pclGetClone()
    {
        return null ;
    }
} ;

}
