// A plain stand-in for the WLangage virtual machine (the VM), a native engine that does not exist here.
// It runs no WLangage: it holds only the members that WLangage.Runtime calls, as unmanaged structs in
// native memory. A WLangage procedure, for this stand-in, is a pointer to a static method that takes
// the CParamList*, reads its parameters and sets its return value (delegate*<CParamList*, void>).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VM.Externe
{
    public unsafe struct IVMExterne
    {
        public bool bTermine;

        Int32 m_nBibliotheques;

        IContexteExecution m_ContexteExecution;

        public static IVMExterne* pclCharge(String sVM)
        {
            return (IVMExterne*)NativeMemory.AllocZeroed((nuint)sizeof(IVMExterne));
        }

        public Int32 nChargeBibliotheque(String sWDL, Int32 nLangue)
        {
            m_nBibliotheques += 1;
            return m_nBibliotheques;
        }

        public Int32 nExecute(String sWDL, Int32 nLangue, String sWDP)
        {
            return 0;
        }

        public IContexteExecution* pclGetContexteExecution()
        {
            fixed (IContexteExecution* pclContexte = &m_ContexteExecution)
            {
                return pclContexte;
            }
        }

        public void LibereObjet(Int32 nContexte, void* pObjet)
        {
            ((CObjet*)pObjet)->nReferences -= 1;
        }

        public void Termine()
        {
            bTermine = true;
        }
    }

    public unsafe struct IContexteExecution
    {
        public void ExecuteProcedure(void* pProcedure, CParamList* pParametres)
        {
            ((delegate*<CParamList*, void>)pProcedure)(pParametres);
        }
    }

    public unsafe struct CParamList
    {
        class CValeurs
        {
            public List<Object> m_tabParametres = new List<Object>();
            public Object m_oRetour;
        }

        GCHandle m_hValeurs;

        CValeurs pclValeurs { get { return (CValeurs)m_hValeurs.Target; } }

        public static CParamList* pclCree()
        {
            CParamList* pclListe = (CParamList*)NativeMemory.AllocZeroed((nuint)sizeof(CParamList));
            pclListe->m_hValeurs = GCHandle.Alloc(new CValeurs());
            return pclListe;
        }

        public static void Libere(CParamList* pclListe)
        {
            pclListe->m_hValeurs.Free();
            NativeMemory.Free(pclListe);
        }

        public void Ajoute(Object oValeur)
        {
            pclValeurs.m_tabParametres.Add(oValeur);
        }

        public Object GetValeur(Int32 nIndice)
        {
            return pclValeurs.m_tabParametres[nIndice];
        }

        public Object GetRetour()
        {
            return pclValeurs.m_oRetour;
        }

        public void SetRetour(Object oValeur)
        {
            pclValeurs.m_oRetour = oValeur;
        }

        public void Vide()
        {
            pclValeurs.m_tabParametres.Clear();
            pclValeurs.m_oRetour = null;
        }
    }

    public struct CObjet
    {
        public Int32 nReferences;
    }
}

public struct CAny
{
}
