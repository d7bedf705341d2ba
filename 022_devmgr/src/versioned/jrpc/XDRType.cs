/*
 * Contract for types that decode themselves from an XDRInputStream and encode themselves to an
 * XDROutputStream.
 */
using System;
namespace devmgr.versioned.jrpc
{
	
	public interface XDRType : java.io.Serializable.__Interface
	{
		void xdrDecode(XDRInputStream xdris);
    
		void xdrEncode(XDROutputStream xdros);
	}
}
