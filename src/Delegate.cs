/*
 * Lets managed code call a native procedure. CreateLink stores the pointer with the shared global
 * execution context, which CreateParameters and Execute then use to build arguments, run the
 * procedure and convert its result. GlobalProcedure forwards to LiaisonInstance's static argument
 * list.
 */
using System;

namespace WLangage.Runtime
{
    public class Delegate
    {
        IntPtr m_Delegue;

        ExecutionContext m_ContexteExecution;

        static Delegate()
        {
            CModuleInit.CheckInit();
        }

        /// <summary>
        /// Uses an override of GetDelegate() when it returns non-null. Otherwise it binds a
        /// delegate of the named type to this object's fWLDelegate method, and throws if the type
        /// name does not resolve.
        /// </summary>
        protected virtual Object GetDelegate(String sTypeDelegate)
        {
            Object oRetour = this.GetDelegate();

            if (oRetour == null)
            {
                Type type_delegue = Type.GetType(sTypeDelegate, true);
                oRetour = System.Delegate.CreateDelegate(type_delegue, this, "fWLDelegate");
            }

            return oRetour;
        }



        public virtual Object GetDelegate()
        {
            return null;
        }

        public void CreateLink(IntPtr delegue)
        {
            m_Delegue = delegue;
            m_ContexteExecution = Environment.GetGlobalExecutionContext();
        }

        protected Parameters CreateParameters()
        {
            return this.m_ContexteExecution.CreateParameters();
        }

        protected unsafe Object Execute(Parameters parameters, Type p_return_type)
        {
            return m_ContexteExecution.ExecuteDelegate(m_Delegue.ToPointer(), parameters, p_return_type);
        }
    }

    public class GlobalProcedure
    {
        public static void Prepare() { LiaisonInstance.PrepareAppel(); }

        public static void AddParam(Object oVal)
        {
            LiaisonInstance.AddParam(oVal);
        }
    }
}
