/*
 * Three plain holders for configuration values with public fields and an empty dispose pattern.
 * One keeps a screen size that defaults to 1024 by 768; the other two keep axis and control
 * settings as strings. Callers fill the fields directly after construction.
 */
using System;

namespace QuabeLix
{	
    public class CWinvisConfigResolution : IDisposable
    {
	  // Constructor	
	public CWinvisConfigResolution() 
	    {  
            m_iScreenWidth = 1024 ;   
            m_iScreenHeight = 768 ;
        } 

    public int m_iScreenWidth;
    public int m_iScreenHeight;   

	// Dispose() calls Dispose(true)
	public void Dispose()
		{
		// Passing true lets an override of Dispose(bool) release managed resources, and
		// SuppressFinalize then stops any finalizer a subclass adds from running after explicit
		// disposal.
		Dispose(true);
		System.GC.SuppressFinalize(this);
		}	

	/// <summary>
	/// Empty because the class holds only value fields, so there is nothing to release unless a
	/// subclass overrides it.
	/// </summary>
	protected virtual void Dispose(bool disposing)
		{
		}
    }

    public class CWinvisConfigAxes : IDisposable
    {
	  // Constructor	
	public CWinvisConfigAxes() 
	    {  
            string sValore;
            // Fields start as the empty string rather than null, so callers can compare them
            // without a null check.
            sValore = ""; 

            m_sAxisIndex = sValore;   
            m_sAxisVisible = sValore;   
        }
		
    public string m_sAxisIndex;
    public string m_sAxisVisible;
	
	// Dispose() calls Dispose(true)
	public void Dispose()
		{
		Dispose(true);
		System.GC.SuppressFinalize(this);
		}
		
	protected virtual void Dispose(bool disposing)
		{
		}
    }


    public class CWinvisConfigData : IDisposable
    {
	  // Constructor	
	public CWinvisConfigData() 
	    {  
            string sValore;
            sValore = ""; 

            // Only six of the ten fields are set here; m_sTop, m_sLeft, m_sWidth and m_sHeight
            // stay null until assigned.
            m_sPasswordLockable = sValore;   
            m_sVisible = sValore;   
            m_sControl_ID = sValore;   
            m_sPermissionsLevel = sValore;   
            m_sMoveable = sValore;   
            m_sReSizeable = sValore;   
        }
		
    public string m_sControl_ID;
    public string m_sPermissionsLevel;
    public string m_sMoveable;
    public string m_sReSizeable;
    public string m_sPasswordLockable;
    public string m_sVisible;
    public string m_sTop;
    public string m_sLeft;
    public string m_sWidth;
    public string m_sHeight;
	
	// Dispose() calls Dispose(true)
	public void Dispose()
		{
		Dispose(true);
		System.GC.SuppressFinalize(this);
		}
		
	protected virtual void Dispose(bool disposing)
		{
		}
    }


}
