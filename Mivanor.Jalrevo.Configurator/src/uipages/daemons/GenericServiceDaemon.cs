using System;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using System.Threading;
using mivanor.jalrevo.uipages.simpleui;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.implement.smpip;
using mivanor.jalrevo.uipages.daemons.routinecodes;
using mivanor.jalrevo.uipages.simpleui.util;

namespace mivanor.jalrevo.uipages.daemons
{
    /// <summary>
    /// 사용자입력에 의한 색온도 제어, 중식 조명, 조조 소등 기능을 하는 데몬임.
    /// 하나의 쓰레드가 조색온도, 중식조명, 조조 소등 를 차례로 처리
    /// 1 sec간격으로 수행
    /// </summary>
    public class GenericServiceDaemon
    {
        /// <summary>
        /// Kept in a static field, so the thread always works on the configuration passed to the
        /// first successful start.
        /// </summary>
        private static MivanorConfiguration cnfFile = null;
        private static Thread activeThread = null;

        /// <summary>
        /// 조색온도 적용을 처리한 마지막 Time Tick
        /// </summary>
        /// <returns></returns>
        public static int CircadianLastCCTSent()
        {
            return RoutineUpdateCircadianCCT.CircadianLastCCTSent;
        }

        /// <summary>
        /// 조조소등, 중식조명, 조색온도변경의 세 서비스를 수행하는 스레드 데몬을 띄운다.
        /// </summary>
        /// <param name="cf"></param>
        public static void startDaemons(MivanorConfiguration cf)
        {
            // Only one daemon thread at a time. Because the check is not locked, two calls at the
            // same moment could both get past it.
            if (activeThread != null) return;
            cnfFile = cf;
            // The gateway-type check uses the first gateway only. When it matches, any service
            // marked RunInGateway is skipped here.
            if (cf.Gateways.Count > 0 && cf.Gateways[0].AccessLayer is LORBETOR4SimpleIPAccessImp)
            {
                activeThread = new Thread(daemonThreadExecutorV4Gateway);
                activeThread.Start();
                return;
            }
            activeThread = new Thread(daemonThreadExecutor);
            activeThread.Start();
        }

        /// <summary>
        /// All three routines run on this one thread, in order, about once a second. Any exception
        /// ends the loop for good; the error is logged and activeThread is cleared, so startDaemons
        /// can start the thread again.
        /// </summary>
        private static void daemonThreadExecutor()
        {
            try
            {
                // 프로그램 로딩 시 색온도 테이블을 메모리 로딩 설정
                RoutineMiddayRestControl.renewMiddayRestCCTControl();

                int threadWaitSec = 1000;
                while (!DaemonServer.ServiceAllStop)
                {
                    // 중식조명 요청처리
                    RoutineMiddayRestControl.routineMiddayRestControl(cnfFile, DateTime.Now);
                    // The sleep falls between the midday routine and the others, so each pass
                    // starts with the midday check.
                    System.Threading.Thread.Sleep(threadWaitSec);
                    // 조색온도제어 요청처리
                    RoutineUpdateCircadianCCT.routineUpdateCircadianCCT(cnfFile, DateTime.Now);
                    // 조조 소등 요청처리
                    RoutineTurnOffOfficeLight.routineTurnOffOfficeLight(cnfFile, DateTime.Now);
                    // 대기 시간을 1초로 조정
                    // 중식조명 초정밀 조명시작이라 이부분만 1초 간격으로 하는게 필요함. 
                    threadWaitSec = 1000;
                }

                return;
            }
            catch (Exception ex)
            {
                UtilClass.logError(ex);
                return;
            }
            finally
            {
                // Cleared on every exit path so that a later start after stopAllDaemon is allowed.
                activeThread = null;
            }
        }

        /// <summary>
        /// Same loop as daemonThreadExecutor. Each RunInGateway flag is read again on every pass,
        /// so switching a service to gateway mode takes effect without a restart.
        /// </summary>
        private static void daemonThreadExecutorV4Gateway()
        {
            try
            {
                // 프로그램 로딩 시 색온도 테이블을 메모리 로딩 설정
                RoutineMiddayRestControl.renewMiddayRestCCTControl();

                int threadWaitSec = 1000;
                while (!DaemonServer.ServiceAllStop)
                {
                    // 중식조명 요청처리
                    if (!ConfigurationFile.MidRestCCTParameters.RunInGateway)
                    {
                        RoutineMiddayRestControl.routineMiddayRestControl(cnfFile, DateTime.Now);
                    }
                    System.Threading.Thread.Sleep(threadWaitSec);
                    // 조색온도제어 요청처리
                    if (!ConfigurationFile.CircadianParameters.RunInGateway)
                    {
                        RoutineUpdateCircadianCCT.routineUpdateCircadianCCT(cnfFile, DateTime.Now);
                    }
                    // 조조 소등 요청처리
                    if (!ConfigurationFile.OfficeOffParameters.RunInGateway)
                    {
                        RoutineTurnOffOfficeLight.routineTurnOffOfficeLight(cnfFile, DateTime.Now);
                    }
                    // 대기 시간을 1초로 조정
                    // 중식조명 초정밀 조명시작이라 이부분만 1초 간격으로 하는게 필요함. 
                    threadWaitSec = 1000;
                }

                return;
            }
            catch (Exception ex)
            {
                UtilClass.logError(ex);
                return;
            }
            finally
            {
                activeThread = null;
            }
        }
    }
}
