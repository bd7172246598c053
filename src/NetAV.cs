using System;
using System.Runtime.InteropServices;

namespace Cryptos
{

    //Параметры загрузки/сохранения сертификата из/в структуру сертификата в памяти (используется в вызове AvCmCertImport).

    [StructLayout(LayoutKind.Sequential)]
    struct AvCmImportParam
    {
        /// <summary>
        /// Field order and types form the native layout. On 64-bit, param aligns to 8 bytes,
        /// leaving 4 padding bytes and a 16-byte struct; on 32-bit it is 8 bytes.
        /// </summary>
        uint param_id;      // [in] определяет тип преобразования
        IntPtr param;         // [in] параметр преобразования
    }
    //Параметры проверки статуса сертификата.
    [StructLayout(LayoutKind.Sequential)]
    struct AvCmCertStatParam
    {
        /// <summary>
        /// Same layout as AvCmImportParam; keep field order and types unchanged.
        /// </summary>
        uint param_id;      // [in] определяет функцию проверки статуса сертификата
        IntPtr param;         // [in] параметр функции проверки статуса сертификата
    }
    //Параметры поиска CRL в LDAP (используется в вызовах AvCmCrlFindFirst и AvCmCrlFindNext).
    [StructLayout(LayoutKind.Sequential)]
    struct AvCmFindCrlParam
    {
        uint param_id;      // [in] задает тип параметров
        IntPtr param;         // [in] параметр
    }
    //Параметр ResponderUrl из структурного конфигурационного файла OCSP-сервера
    //по умолчанию (используется в вызовах AvCmJknFindReq и AvCmJknFindRes).
    [StructLayout(LayoutKind.Sequential)]
    struct AvCmFindReqParam
    {
        uint param_id;      // [in] задает тип параметров
        IntPtr param;         // [in] параметр
    }
    //Параметры запроса ответа OCSP-сервера (используется в вызове AvCmJknRequest).
    [StructLayout(LayoutKind.Sequential)]
    struct AvCmGenReqParam
    {
        uint param_id;      // [in] задает тип параметров
        IntPtr param;         // [in] параметр
    }
}
