using System;

using VM.Externe;

unsafe class Module1
{
    public static IVMExterne* bfx;

    public static CParamList* bfg;

    public static void gInitModule()
    {
        bfg = CParamList.pclCree();
    }

    public static void gTermModule()
    {
        CParamList.Libere(bfg);
    }

    public static void btt(UInt32 nErreur)
    {
        throw new NotSupportedException("Erreur WLangage " + nErreur);
    }

    public static void dbk(CParamList* pclListe)
    {
        pclListe->Vide();
    }

    public static void dbl(IVMExterne* pclVM, Int32 nContexte, void* pObjet)
    {
        pclVM->LibereObjet(nContexte, pObjet);
    }

    public static IContexteExecution* dbi(IVMExterne* pclVM)
    {
        return pclVM->pclGetContexteExecution();
    }

    public static void dej(IVMExterne* pclVM)
    {
        pclVM->Termine();
    }

    public static void cyi(std.vector* pVecteur)
    {
        *pVecteur = default(std.vector);
    }
}
