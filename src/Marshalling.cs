/*
 * Holds process-wide native setup and the managed tables used with native lists. CModuleInit runs
 * gInitModule when first touched. Marshalling keeps class factories by handle, numbers registered
 * managed objects, and reads parameters and return values out of CParamList.
 */
using System;
using System.Collections.Generic;

using VM.Externe;

class CModuleInit : IDisposable
{
    public CModuleInit() { Module1.gInitModule() ; }

    void TermModule()
    {
        Module1.gTermModule();
    }

    /// <summary>
    /// The empty body is enough. Because the class has an explicit static constructor, the first
    /// call runs static initialization, which creates gpclModuleInit and so calls gInitModule once.
    /// </summary>
    public static void CheckInit() { }

    static CModuleInit() { }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
            TermModule();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public static CModuleInit gpclModuleInit = new CModuleInit();
}

namespace WLangage.Runtime
{
    public delegate Object Factory(Instance instance);

    class Marshalling
    {
        private static Dictionary<Int64, Runtime.Factory> m_TableauFactoriesClasses;
        private static Dictionary<Int64, WeakReference> m_TableauObjetsNET;
        private static Int64 m_ProchainHandleObjetNET;

        static Marshalling()
        {
            m_TableauFactoriesClasses = new Dictionary<Int64, Runtime.Factory>();
            m_TableauObjetsNET = new Dictionary<Int64, WeakReference>();
        }

        /// <summary>
        /// Dictionary.Add throws if handle_classe is already declared.
        /// </summary>
        public static void DeclareClasse(Int64 handle_classe, Runtime.Factory factory)
        {
            m_TableauFactoriesClasses.Add(handle_classe, factory);
        }

        public static Int64 EnregistreObjetNet(Object objet_NET)
        {
            // Handles start at 1 and grow by one per call. The table holds weak references, so
            // registering an object does not keep it alive.
            m_ProchainHandleObjetNET += 1;
            Int64 nHandle = m_ProchainHandleObjetNET;

            m_TableauObjetsNET.Add(nHandle, new WeakReference(objet_NET));
            return nHandle;
        }

        public static unsafe Object GetParametre(CParamList* parametres, Int32 indice_parametre, IVMExterne* vm)
        {
            return parametres->GetValeur(indice_parametre);
        }

        public static unsafe Object GetValeurRetour(CParamList* parametres, Type type_retour, IVMExterne* vm)
        {
            Object oValeur = parametres->GetRetour();
            // Null, and values already of type_retour, are returned unchanged. Anything else goes
            // through Convert.ChangeType: a boxed int 5 with typeof(double) becomes 5.0, and a
            // value that cannot be converted throws.
            if (oValeur == null || type_retour.IsInstanceOfType(oValeur))
                return oValeur;
            return Convert.ChangeType(oValeur, type_retour);
        }
    }
}
