/*
 * Holds one process-wide VM pointer and one shared call-parameter list, and passes single
 * operations on to the VM or to a list. gInitModule creates the list in native memory and
 * gTermModule frees it, so each must run once and in that order.
 */
using System;

using VM.Externe;

unsafe class Module1
{
    public static IVMExterne* gpclVM;

    public static CParamList* gpclParametresAppel;

    public static void gInitModule()
    {
        gpclParametresAppel = CParamList.pclCree();
    }

    public static void gTermModule()
    {
        CParamList.Libere(gpclParametresAppel);
    }

    public static void xThrowWLError(UInt32 nErreur)
    {
        // Always throws; the message keeps the error number, as in "Erreur WLangage 200019".
        throw new NotSupportedException("Erreur WLangage " + nErreur);
    }

    public static void VideListe(CParamList* pclListe)
    {
        pclListe->Vide();
    }

    public static void LibereObjet(IVMExterne* pclVM, Int32 nContexte, void* pObjet)
    {
        pclVM->LibereObjet(nContexte, pObjet);
    }

    public static IContexteExecution* pclGetContexteExecution(IVMExterne* pclVM)
    {
        return pclVM->pclGetContexteExecution();
    }

    public static void TermineVM(IVMExterne* pclVM)
    {
        pclVM->Termine();
    }

    public static void DetruitVecteur(std.vector* pVecteur)
    {
        *pVecteur = default(std.vector);
    }
}
