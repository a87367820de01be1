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

        protected virtual Object GetDelegate(String sTypeDelegate)
        {
            Object  oRetour = null;
            Type type_delegue = null;

            oRetour = this.GetDelegate() ;

            if (oRetour == null)
            {
                type_delegue = Type.GetType(sTypeDelegate, true);
                oRetour = System.Delegate.CreateDelegate(type_delegue, this, "fWLDelegate");
            }

            return oRetour;
        }



        public virtual Object GetDelegate()
        {
            Object oRetour = null;
            return oRetour;
        }

        public void CreateLink(IntPtr delegue)
        {
            m_Delegue = delegue;
            m_ContexteExecution = Environment.GetGlobalExecutionContext();
        }

        protected Parameters CreateParameters()
        {
            Parameters parametres = this.m_ContexteExecution.CreateParameters();
            return parametres;
        }

        protected unsafe Object Execute(Parameters parameters, Type p_return_type)
        {
            Object oResult = m_ContexteExecution.ExecuteDelegate(m_Delegue.ToPointer(), parameters, p_return_type);
            return oResult;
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
