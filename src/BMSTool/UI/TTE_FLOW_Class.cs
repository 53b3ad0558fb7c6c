/*
 * Pairs a WORKING_FLOW step with a process delegate and a post-process delegate in
 * TTE_Procedure_STRU. TTE_FLOW_Class declares only an empty constructor.
 */
using System.Windows;

namespace BMSTool.UI
{
    public class TTE_FLOW_Class
    {

        public TTE_FLOW_Class()
        {

        }
 
    }
    public class TTE_Procedure_STRU
    {

        public WORKING_FLOW ProcedureStep;
        public TTE_Procedure_Func fTteProcedureProcess;
        public TTE_Post_Procedure_Func fTteProcedurePostProcess;

        public TTE_Procedure_STRU(WORKING_FLOW step, TTE_Procedure_Func procedureProcess, TTE_Post_Procedure_Func procedurePostProcess)
        {
            ProcedureStep = step;
            fTteProcedureProcess = procedureProcess;
            fTteProcedurePostProcess = procedurePostProcess;
        }
    }

}
