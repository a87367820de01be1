/*
 * Bridges managed callers to the native IVMExterne held in Module1.gpclVM. Environment loads it
 * lazily on the first CreateAssemblyContext or Execute call and hands out one cached
 * ExecutionContext. The parameter classes each wrap a native CParamList, which receives arguments
 * and return values, and free it on Dispose. Instance and LiaisonInstance pair an assembly-context
 * handle with a native object handle and release that object on Dispose, unless the IVMExterne is
 * absent or terminated.
 */
using System;

using System.Runtime.CompilerServices;

using VM.Externe;

namespace WLangage.Runtime
{
    /// <summary>
    /// The static members here all work on the single shared list Module1.gpclParametresAppel, so
    /// arguments from interleaved calls would land in one list. PrepareAppel empties it before the
    /// AddParam calls, and TermineAppel empties it afterwards.
    /// </summary>
    public class LiaisonInstance : IDisposable
    {
        private int m_HandleContexte;

        private unsafe void* m_HandleObjetWL;

        public unsafe void* GetHandleObjetWL() { return m_HandleObjetWL; }

        public static void xThrowVMError()
        {
        }

        public unsafe static int nInitWDL(string psVM, string psWDL, int nFlags, int nLanguage)
        {
            return Environment.CreateAssemblyContext(psVM, psWDL, nLanguage).ContextHandle;
        }

        public unsafe static int nRunWDL(string psVM, string psWDL, Int32 nFlags, Int32 nLanguage, string psWDP)
        {
            return Environment.Execute(psVM, psWDL, nLanguage, psWDP);
        }

        public unsafe static void TermVM()
        {
            Environment.Terminate();
        }

        public unsafe static void AddParam(Object oVal)
        {
            Module1.gpclParametresAppel->Ajoute(oVal);
        }

        public unsafe static void PrepareAppel()
        {
            Module1.VideListe(Module1.gpclParametresAppel);
        }

        public unsafe static void TermineAppel()
        {
            Module1.VideListe(Module1.gpclParametresAppel);
        }

        unsafe private LiaisonInstance(int handle_contexte_assemblage, void* handle_objet_WL)
        {
            this.m_HandleContexte = handle_contexte_assemblage;
            this.m_HandleObjetWL = handle_objet_WL;
        }

        /// <summary>
        /// Skips the native release when no IVMExterne was loaded or its bTermine flag is set.
        /// GC.KeepAlive keeps this object reachable until LibereObjet has returned, so it cannot
        /// become eligible for collection partway through the release.
        /// </summary>
        void ReleaseObject()
        {
            unsafe
            {
                if (Module1.gpclVM != null)
                {
                    if (Module1.gpclVM->bTermine == false)
                    {
                        Module1.LibereObjet(Module1.gpclVM, m_HandleContexte, m_HandleObjetWL);
                    }
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only an explicit Dispose releases the native object; a call with disposing false does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseObject();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    public partial class CommonParameters : IDisposable
    {
        /// <summary>
        /// m_VM is passed to the Marshalling helpers. m_Parametres is the native list this object
        /// owns from construction until LibereParametres frees it and sets it to null.
        /// </summary>
        internal unsafe IVMExterne* m_VM;

        internal unsafe CParamList* m_Parametres;

        internal unsafe CommonParameters(IVMExterne* vm)
        {
            this.m_VM = vm;
            this.m_Parametres = CParamList.pclCree();
        }

        protected unsafe void AddParameter(Object value)
        {
            this.m_Parametres->Ajoute(value);
        }

        unsafe void LibereParametres()
        {
            CParamList.Libere(this.m_Parametres);
            this.m_Parametres = null;
        }

        protected unsafe Object GetParameter(Int32 indice_parametre)
        {
            return Marshalling.GetParametre(this.m_Parametres, indice_parametre, this.m_VM);
        }

        protected unsafe Object GetReturnValue(System.Type type_retour)
        {
            return Marshalling.GetValeurRetour(this.m_Parametres, type_retour, this.m_VM);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                LibereParametres();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class GetValue : CommonParameters
    {
        public Object ConvertTo(Type type_retour)
        {
            return GetReturnValue(type_retour);
        }

        internal unsafe GetValue(IVMExterne* vm) : base(vm) { }
    }

    public class SetValue : CommonParameters
    {
        /// <summary>
        /// If AddParameter throws, the caller never receives this object and cannot dispose it.
        /// bCleanup then stays false, so the finally block frees the native list before the
        /// exception propagates. On success the list is left for the caller to dispose.
        /// </summary>
        internal unsafe SetValue(IVMExterne* vm, System.Object value) : base(vm)
        {
            Boolean bCleanup = false;
            try
            {
                this.AddParameter(value);
                bCleanup = true;
            }
            finally
            {
                if (!bCleanup)
                    this.Dispose(true);
            }
        }
    }

    public class Parameters : CommonParameters
    {
        public void AddParameter(Object value) { base.AddParameter(value); }
        public Object GetParameter(Int32 indice_parametre) { return base.GetParameter(indice_parametre); }

        public Object GetReturnValue(Type type_retour) { return base.GetReturnValue(type_retour); }
        internal unsafe Parameters(IVMExterne* vm) : base(vm) { }
    }

    public class ExecutionContext
    {

        unsafe private IContexteExecution* m_ContexteExecution;

        internal unsafe ExecutionContext(IContexteExecution* contexte_execution)
        {
            this.m_ContexteExecution = contexte_execution;
        }

        /// <summary>
        /// Builds the list against the IVMExterne in Module1.gpclVM, not against the context
        /// pointer this object wraps.
        /// </summary>
        public unsafe Parameters CreateParameters()
        {
            return new Parameters(Module1.gpclVM);
        }

        /// <summary>
        /// The native procedure reads its arguments from parameters' native list and writes its
        /// return value into that same list. The result is therefore read back from it afterwards
        /// and converted to type_retour by Marshalling.GetValeurRetour.
        /// </summary>
        public unsafe Object ExecuteDelegate(void* delegue, Parameters parameters, Type type_retour)
        {
            this.m_ContexteExecution->ExecuteProcedure(delegue, parameters.m_Parametres);
            return parameters.GetReturnValue(type_retour);
        }
    }

    public class AssemblyContext
    {
        public Int32 ContextHandle;

        internal AssemblyContext(Int32 handle_contexte_assemblage)
        {
            this.ContextHandle = handle_contexte_assemblage;
        }
    }

    /// <summary>
    /// Holds the same pair of handles as LiaisonInstance and releases them in the same way, but can
    /// only be constructed inside this assembly.
    /// </summary>
    public class Instance : IDisposable
    {
        private int m_HandleContexte;

        private unsafe void* m_HandleObjet;

        public unsafe void* GetHandleObjetWL() { return m_HandleObjet; }

        unsafe internal Instance(Int32 handle_contexte_assemblage, void* handle_objet)
        {
            this.m_HandleContexte = handle_contexte_assemblage;
            this.m_HandleObjet = handle_objet;
        }

        void ReleaseObject()
        {
            unsafe
            {
                if (Module1.gpclVM != null)
                {
                    if (Module1.gpclVM->bTermine == false)
                    {
                        Module1.LibereObjet(Module1.gpclVM, m_HandleContexte, m_HandleObjet);
                    }
                }
            }

            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseObject();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class InternalConstructor
    {

    }

    public class Environment
    {
        static ExecutionContext m_ContexteExecutionGlobal;

        static Environment()
        {
            CModuleInit.CheckInit();
        }

        /// <summary>
        /// Creates the context on the first call from the IVMExterne loaded at that moment, then
        /// returns the same cached object on every later call.
        /// </summary>
        unsafe static public ExecutionContext GetGlobalExecutionContext()
        {
            if(m_ContexteExecutionGlobal==null)
                m_ContexteExecutionGlobal = new ExecutionContext(Module1.pclGetContexteExecution(Module1.gpclVM));
            return m_ContexteExecutionGlobal;
        }

        /// <summary>
        /// Loads the IVMExterne from psVM only if none is loaded yet, so later calls ignore psVM
        /// and reuse it. The returned handle comes from loading the library psWDL for nLanguage.
        /// </summary>
        unsafe static public AssemblyContext CreateAssemblyContext(String psVM, String psWDL, Int32 nLanguage)
        {
            if (Module1.gpclVM == null)
                Module1.gpclVM = IVMExterne.pclCharge(psVM);
            return new AssemblyContext(Module1.gpclVM->nChargeBibliotheque(psWDL, nLanguage));
        }

        /// <summary>
        /// Does the same lazy load as CreateAssemblyContext, then runs psWDL directly and returns
        /// the integer result of nExecute.
        /// </summary>
        unsafe static public Int32 Execute(String psVM, String psWDL, Int32 nLanguage, String psWDP)
        {
            if (Module1.gpclVM == null)
                Module1.gpclVM = IVMExterne.pclCharge(psVM);
            return Module1.gpclVM->nExecute(psWDL, nLanguage, psWDP);
        }

        unsafe static public void Terminate()
        {
            Module1.TermineVM(Module1.gpclVM);
        }
    }
}
