on *:START:{ set %name RichtigerName | set %nick Nickname | set %pass Kennwort | set %mirc PfadMirc | set %netskat PfadNetskat | set %email Emailadresse }
